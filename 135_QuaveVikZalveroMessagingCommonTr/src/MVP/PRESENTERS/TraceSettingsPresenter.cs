/*
 * Mediates between a trace-settings view, a TraceSettingsModel and an ITraceSettingsService, and
 * reports errors through a shared EventBoard. Initialize and InitializeTraceLevel copy a loaded
 * record into the view, and GetTraceLevel parses the stored level. Save copies the view into the
 * model and hands the model to the service, while the On...Changed methods push single view edits
 * into the model. Every model property change reaches Model_PropertyChanged, which turns a TraceOn
 * value of Y or N into a posted TraceOnEventArgs. Exceptions are caught and posted as Error-level
 * TraceWriteEventArgs rather than thrown.
 */
using System;

using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.MVP.VIEWS.INTERFACES;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.MVP.MODELS;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.MVP.SERVICES.INTERFACES;

namespace QuaveVik.Zalvero.Messaging.Common.TraceLog.MVP.PRESENTERS
{
    public class TraceSettingsPresenter : IEventBoardSubscriber
    {
        #region Private Fields
        private EventBoard _eventBoard;
        private bool _traceOn;
        private ITraceSettingsView _view;
        private TraceSettingsModel _model;
        private ITraceSettingsService _service;
        #endregion Private Fields

        #region Public Constructors
        public TraceSettingsPresenter(ITraceSettingsView view, TraceSettingsModel model, ITraceSettingsService service, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _view = view;
            _model = model;
            _service = service;

            // Subscribes to the injected model, so each setter call on it runs
            // Model_PropertyChanged synchronously inside that call. This covers the setters called
            // by Save and by the On...Changed methods.
            _model.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Model_PropertyChanged);
        }
        #endregion Public Constructors

        #region Public Methods
        /// <summary>
        /// Ignores every posted event except TraceOnEventArgs, whose flag OnTraceOn copies into
        /// _traceOn; OnTraceOn reads only e.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }
        #endregion Public Methods

        #region Event Handlers
        /// <summary>
        /// Raised when the TraceOn property changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The arguments.</param>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion Event Handlers

        #region Public Methods

        /// <summary>
        /// Loads the record keyed by appType and fills all five view fields. The three file fields
        /// are trimmed, while TraceLevel and TraceOn are copied as stored. A null result leaves the
        /// view as it was. Any exception is posted as an Error trace event, including a
        /// NullReferenceException from Trim when a loaded field is null, and any view fields
        /// assigned before the exception keep their new values.
        /// </summary>
        public void Initialize(string appType)
        {
            try
            {
                TraceSettingsModel traceSettingsModel = null;

                traceSettingsModel = _service.LoadRecord(appType);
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
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsPresenter", "Initialize - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Returns Off unless a record loads and its TraceLevel parses. Parsing trims the text and
        /// ignores case, so " warning " gives TraceLevel.Warning, and a numeric string such as "3"
        /// also parses, giving Info. An unknown name, a null field or a service failure throws
        /// inside the try, is posted as an Error event, and Off is returned.
        /// </summary>
        public System.Diagnostics.TraceLevel GetTraceLevel(string appType)
        {
            System.Diagnostics.TraceLevel retVal = System.Diagnostics.TraceLevel.Off;

            try
            {
                TraceSettingsModel traceSettingsModel = null;

                traceSettingsModel = _service.LoadRecord(appType);
                if (traceSettingsModel != null)
                {
                    retVal = (System.Diagnostics.TraceLevel)Enum.Parse(typeof(System.Diagnostics.TraceLevel), traceSettingsModel.TraceLevel.Trim(), true);
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsPresenter", "GetTraceLevel - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return retVal;
        }

        /// <summary>
        /// Refreshes only the view's TraceLevel, trimmed, from the stored record; the other view
        /// fields are left untouched, and a null result changes nothing.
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
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsPresenter", "InitializeTraceLevel - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        #endregion Public Methods

        #region Event delegates
        /// <summary>
        /// Runs for every model setter call. Only a TraceOn change leads to a post; the other
        /// property names fall through without effect.
        /// </summary>
        private void Model_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                switch (e.PropertyName)
                {
                    case "TraceFileLocation":

                        break;

                    case "TraceFileSize":

                        break;

                    case "TraceFileRollover":

                        break;

                    case "TraceLevel":

                        break;

                    case "TraceOn":

                        // The value is upper-cased, so "y" and "Y" post TraceOnEventArgs(true),
                        // "n" and "N" post false, and any other text posts nothing. A null TraceOn
                        // makes ToUpper throw, and the catch below posts that as an Error trace
                        // event.
                        switch (_model.TraceOn.ToUpper())
                        {
                            case "Y":
                                // The TraceOnEventArgs is posted with a null sender, unlike the
                                // error events, which pass this presenter.
                                _eventBoard.PostEvent(null, new TraceOnEventArgs(true));
                                break;

                            case "N":
                                _eventBoard.PostEvent(null, new TraceOnEventArgs(false));
                                break;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsPresenter", "Model_PropertyChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns false without touching the model or the store when the view reports no unsaved
        /// changes. Otherwise it copies all five view fields into the shared model and stores the
        /// model under the view's AppType.
        /// </summary>
        public bool Save()
        {
            if (!_view.IsDirty)
            {
                return false;
            }

            _model.TraceFileLocation = _view.TraceFileLocation;
            _model.TraceFileRollover = _view.TraceFileRollover;
            _model.TraceFileSize = _view.TraceFileSize;
            _model.TraceLevel = _view.TraceLevel;
            // Setting TraceOn runs Model_PropertyChanged, so a Y or N here posts a
            // TraceOnEventArgs before the record is written. Because TraceOn is assigned last, the
            // model already holds the other four view values at that point.
            _model.TraceOn = _view.TraceOn;

            // Returns true whenever the view was dirty, whatever bool SaveRecord returns. This
            // call sits outside any try, so an exception from the service reaches the caller of
            // Save.
            _service.SaveRecord(_model, _view.AppType);

            return true;
        }
        #endregion

        #region View Changed
        /// <summary>
        /// Called when view 'TraceFileLocation' property is changed.
        /// </summary>		
        public void OnTraceFileLocationChanged(string traceFileLocation)
        {
            // Writes straight into the shared model without persisting anything; values reach the
            // store only through Save.
            try
            {
                _model.TraceFileLocation = traceFileLocation;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsPresenter", "OnTraceFileLocationChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Called when view 'TraceFileSize' property is changed.
        /// </summary>		
        public void OnTraceFileSizeChanged(string traceFileSize)
        {
            try
            {
                _model.TraceFileSize = traceFileSize;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsPresenter", "OnTraceFileSizeChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Called when view 'TraceFileRollover' property is changed.
        /// </summary>		
        public void OnTraceFileRolloverChanged(string traceFileRollover)
        {
            try
            {
                _model.TraceFileRollover = traceFileRollover;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsPresenter", "OnTraceFileRolloverChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Called when view 'TraceLevel' property is changed.
        /// </summary>		
        public void OnTraceLevelChanged(string traceLevel)
        {
            try
            {
                _model.TraceLevel = traceLevel;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsPresenter", "OnTraceLevelChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Called when view 'TraceOn' property is changed.
        /// </summary>		
        public void OnTraceOnChanged(string traceOn)
        {
            try
            {
                // Setting TraceOn here can immediately post a TraceOnEventArgs through
                // Model_PropertyChanged, before anything is saved. That handler catches its own
                // exceptions, so this catch only sees failures outside it.
                _model.TraceOn = traceOn;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsPresenter", "OnTraceOnChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }
        #endregion
    }
}
