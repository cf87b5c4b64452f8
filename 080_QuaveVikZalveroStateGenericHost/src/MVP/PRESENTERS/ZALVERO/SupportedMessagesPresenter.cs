/*
 * Connects a supported-messages view to its model and service, keyed by a message server ID, a
 * numeric module ID and a system code obtained from Utils. Initialize loads the record and fills
 * the view. Save and Delete take the server and module IDs as arguments rather than reading them
 * from the view, and they act only when the view is dirty. Module IDs are converted to strings
 * before reaching the model or service. The presenter listens on the EventBoard for trace flags
 * and posts caught exceptions there at Error level.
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
    public partial class SupportedMessagesPresenter : IEventBoardSubscriber
    {
        // Message board to post events to the main thread from a worker thread
        private EventBoard _eventBoard;
        // Variable to hold whether or not the global preferences for
        // Trace are turned on or off
        private bool _traceOn = false;
        // View, Model and Service variables
        private ISupportedMessagesView _view;
        /// <summary>
        /// Its PropertyChanged is handled by Model_PropertyChanged, and Save fills it before
        /// passing it to the service.
        /// </summary>
        private SupportedMessagesModel _model;
        /// <summary>
        /// Data access for loading, saving and deleting one record.
        /// </summary>
        private ISupportedMessagesService _service;

        /// <summary>
        /// utils must not be null, because Initialize calls GetSystem on it. The model subscription
        /// is made after _model is assigned.
        /// </summary>
        public SupportedMessagesPresenter(
            ISupportedMessagesView view,
            SupportedMessagesModel model,
            ISupportedMessagesService service,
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
        /// Only TraceOnEventArgs is handled, and every other board event is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is global::QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        /// <summary>
        /// The latest posted flag replaces the previous one.
        /// </summary>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            this._traceOn = e.TraceOn;
        }

        #endregion

        /// <summary>
        /// The int module ID becomes its decimal string, so 12 gives "12", before the lookup. The
        /// system code from _utils.GetSystem() is upper-cased and trimmed. Returns errMsg, which
        /// stays empty on every path, and failures are posted as trace errors.
        /// </summary>
        public string Initialize(string messageServerID, int moduleID)
        {
            string errMsg = string.Empty;
            try
            {
              SupportedMessagesModel modelBack = null;

                // Call the service to load the data from the database
                string system = this._utils.GetSystem();
                modelBack = this._service.LoadRecord(
                    messageServerID.Trim(),
                    Convert.ToString(moduleID).Trim(),
                    system.ToUpper().Trim());
                // ModuleID and MessageServerID shown in the view come from the arguments, not from
                // the loaded model. Agencies and UseSystem come from the model, with UseSystem
                // upper-cased and trimmed.
                if (modelBack != null)
                {
                    // Setup the view with the data just loaded
                    this._view.Agencies = modelBack.Agencies;
                    this._view.ModuleID = Convert.ToString(moduleID).Trim();
                    this._view.MessageServerID = messageServerID.Trim();
                    this._view.UseSystem = modelBack.UseSystem.ToUpper().Trim();
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed; the view keeps its previous contents and the caller gets
                // the empty string.
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "SupportedMessagesPresenter",
                        "Initialize - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }

            return errMsg;
        }

        /// <summary>
        /// Receives the model's PropertyChanged events; any exception is posted as an Error trace
        /// rather than rethrown into the model's setter.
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
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "SupportedMessagesPresenter",
                        "Model_PropertyChanged - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
        }

        /// <summary>
        /// Copies the ID arguments, not the view's ID fields, into the model, so (" MS01 ", 7)
        /// stores "MS01" and "7". Agencies and the upper-cased, trimmed UseSystem come from the
        /// view. Returns false without saving when the view is not dirty; exceptions reach the
        /// caller.
        /// </summary>
        public bool Save(
            string messageServerID,
            int moduleID)
        {
            if (this._view.IsDirty == false)
            {
                return false;
            }

            // Copy from the view to the model
            this._model.MessageServerID = messageServerID.Trim();
            this._model.ModuleID = Convert.ToString(moduleID).Trim();
            this._model.Agencies = this._view.Agencies;
            this._model.UseSystem = this._view.UseSystem.ToUpper().Trim();

            // Save the model to the database
            this._service.SaveRecord(this._model);

            return true;
        }

        /// <summary>
        /// Uses the same dirty gate as Save. The record is identified by the trimmed server ID, the
        /// module ID as a string and the view's UseSystem upper-cased and trimmed, so a null
        /// UseSystem throws to the caller.
        /// </summary>
        public bool Delete(
            string messageServerID,
            int moduleID)
        {
            if (this._view.IsDirty == false)
            {
                return false;
            }

            // Delete the record from the database
            this._service.DeleteRecord(
                messageServerID.Trim(),
                Convert.ToString(moduleID).Trim(),
                this._view.UseSystem.ToUpper().Trim());

            return true;
        }

        /// <summary>
        /// Stores the view's ListView reference in the model and posts any setter failure as an
        /// Error trace; the same pattern holds for the handlers below.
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
                        "SupportedMessagesPresenter",
                        "OnAgenciesChanged - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
        }

        /// <summary>
        /// The ID is stored untrimmed; Save trims its own argument instead.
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
                        "SupportedMessagesPresenter",
                        "OnMessageServerIDChanged - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
        }

        /// <summary>
        /// Takes the module ID as a string, whereas Initialize, Save and Delete take an int and
        /// convert it.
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
                        "SupportedMessagesPresenter",
                        "OnModuleIDChanged - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
        }

        /// <summary>
        /// Stored as received; upper-casing happens only in Initialize, Save and Delete.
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
                        "SupportedMessagesPresenter",
                        "OnUseSystemChanged - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
        }
    }
}
