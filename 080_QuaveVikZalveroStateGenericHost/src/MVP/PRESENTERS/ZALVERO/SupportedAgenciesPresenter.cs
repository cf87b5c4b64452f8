/*
 * Connects a supported-agencies view to its model and service for one message server and module.
 * Initialize looks the record up by both IDs plus a fixed system code, copies the result into the
 * view and returns a string. The On...Changed handlers copy view edits into the model, and Save
 * copies the view into the model and passes it to the service when the view is dirty. The
 * presenter also listens on the shared EventBoard for trace on/off flags and posts caught
 * exceptions there as Error-level trace events.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;

using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.PRESENTERS.ZALVERO
{
    public partial class SupportedAgenciesPresenter : IEventBoardSubscriber
    {
        // Message board to post events to the main thread from a worker thread
        private EventBoard _eventBoard;
        // Variable to hold whether or not the global preferences for
        // Trace are turned on or off
        private bool _traceOn = false;
        // View, Model and Service variables
        private ISupportedAgenciesView _view;
        /// <summary>
        /// Its PropertyChanged is handled by Model_PropertyChanged, and Save fills it from the view
        /// before handing it to the service.
        /// </summary>
        private SupportedAgenciesModel _model;
        /// <summary>
        /// Data access: Initialize uses it to load and Save uses it to persist.
        /// </summary>
        private ISupportedAgenciesService _service;

        /// <summary>
        /// Registers on the board before storing the other dependencies. It subscribes to the model
        /// last, so _model is already set when the handler is attached.
        /// </summary>
        public SupportedAgenciesPresenter(
            ISupportedAgenciesView view,
            SupportedAgenciesModel model,
            ISupportedAgenciesService service,
            Utils utils,
            EventBoard eventBoard)
        {
            this._eventBoard = eventBoard;
            this._eventBoard.AddSubscriber(this);

            this._utils = utils;
            this._view = view;
            this._model = model;
            this._service = service;
            this._model.PropertyChanged += Model_PropertyChanged;
        }

        #region EventBoard

        /// <summary>
        /// Ignores every board event except TraceOnEventArgs.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is global::QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        /// <summary>
        /// Keeps only the latest flag sent on the board.
        /// </summary>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            this._traceOn = e.TraceOn;
        }

        #endregion

        /// <summary>
        /// Returns errMsg, which stays empty on every path here. Failures, including a null
        /// messageServerID or moduleID reaching Trim, are posted as trace errors instead.
        /// </summary>
        public string Initialize(string messageServerID, string moduleID)
        {
            string errMsg = string.Empty;
            try
            {
                SupportedAgenciesModel modelBack = null;

                // Call the service to load the data from the database
                string system = "STI";
                // The system code is a constant here and is upper-cased and trimmed before the
                // call, so the service always gets the same value. SupportedMessagesPresenter asks
                // Utils for it instead.
                modelBack = this._service.LoadRecord(
                    messageServerID.Trim(),
                    moduleID.Trim(),
                    system.ToUpper().Trim());
                // Values are normalized on the way into the view: the IDs are trimmed, and
                // UseSystem is upper-cased and trimmed, so " abc " becomes "ABC". A null from the
                // service leaves the view as it was.
                if (modelBack != null)
                {
                    // Setup the view with the data just loaded
                    this._view.Agencies = modelBack.Agencies;
                    this._view.ModuleID = modelBack.ModuleID.Trim();
                    this._view.MessageServerID = modelBack.MessageServerID.Trim();
                    this._view.UseSystem = modelBack.UseSystem.ToUpper().Trim();
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, and the caller still gets the empty
                // string.
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "SupportedAgenciesPresenter",
                        "Initialize - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }

            return errMsg;
        }

        /// <summary>
        /// Handles PropertyChanged from this presenter's model; any exception is posted as an Error
        /// trace.
        /// </summary>
        private void Model_PropertyChanged(
            object sender,
            PropertyChangedEventArgs e)
        {
            try
            {
                switch (e.PropertyName)
                {
                    case "Agencies":
                        break;
                    case "ModuleID":
                        break;
                    case "MessageServerID":
                        break;
                    case "UseSystem":
                        break;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "SupportedAgenciesPresenter",
                        "Model_PropertyChanged - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
        }

        /// <summary>
        /// Returns false with no side effects when the view is not dirty. Otherwise it trims both
        /// IDs, upper-cases UseSystem, saves and returns true. Exceptions here, such as one from a
        /// null ID, reach the caller.
        /// </summary>
        public bool Save()
        {
            if (this._view.IsDirty == false)
            {
                return false;
            }

            // Copy from the view to the model
            this._model.MessageServerID = this._view.MessageServerID.Trim();
            this._model.ModuleID = this._view.ModuleID.Trim();
            // Agencies is the view's ListView reference itself, not a copy of its rows.
            this._model.Agencies = this._view.Agencies;
            this._model.UseSystem = this._view.UseSystem.ToUpper().Trim();

            // Save the model to the database
            this._service.SaveRecord(this._model);

            return true;
        }

        /// <summary>
        /// The change handlers copy one view value into the model and post any setter failure as an
        /// Error trace. Values are stored as received; only Save trims and upper-cases them.
        /// </summary>
        public void OnAgenciesChanged(
            System.Windows.Forms.ListView lstView)
        {
            try
            {
                this._model.Agencies = lstView;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "SupportedAgenciesPresenter",
                        "OnAgenciesChanged - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
        }

        /// <summary>
        /// The ID is stored untrimmed until Save copies the view's value.
        /// </summary>
        public void OnMessageServerIDChanged(
            string messageServerID)
        {
            try
            {
                this._model.MessageServerID = messageServerID;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "SupportedAgenciesPresenter",
                        "OnMessageServerIDChanged - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
        }

        /// <summary>
        /// The module ID is stored as the string the view supplies.
        /// </summary>
        public void OnModuleIDChanged(
            string moduleID)
        {
            try
            {
                this._model.ModuleID = moduleID;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "SupportedAgenciesPresenter",
                        "OnModuleIDChanged - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
        }

        /// <summary>
        /// Case is not normalized here; Save upper-cases and trims the view's UseSystem.
        /// </summary>
        public void OnUseSystemChanged(
            string useSystem)
        {
            try
            {
                this._model.UseSystem = useSystem;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "SupportedAgenciesPresenter",
                        "OnUseSystemChanged - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
        }
    }
}
