/*
 * Connects a state-hit editing view to its model and a data service. Initialize loads one record
 * by message server ID and pushes its fields into the view. The On...Changed handlers copy single
 * view edits into the model, and Save or Delete reach the service only when the view reports
 * IsDirty. The constructor subscribes the presenter to the shared EventBoard, which delivers trace
 * on/off flags, and to the model's PropertyChanged event. Exceptions in Initialize, the change
 * handlers and the property-change handler are posted on the board as Error-level
 * TraceWriteEventArgs, while Save and Delete let exceptions reach their caller.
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
    public partial class StateHitPresenter : IEventBoardSubscriber
    {
        /// <summary>
        /// Shared board, used both to receive TraceOnEventArgs and to post TraceWriteEventArgs when
        /// a handler catches an exception.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// Last trace flag received from the board; it is false until a TraceOnEventArgs arrives.
        /// </summary>
        private bool _traceOn = false;
        private IStateHitView _view;
        private StateHitModel _model;
        private IStateHitService _service;

        /// <summary>
        /// All dependencies come from the caller. The presenter registers on the board first, then
        /// stores the rest and subscribes to the model, so from construction on the model's
        /// PropertyChanged delegate list refers to this presenter.
        /// </summary>
        public StateHitPresenter(
            IStateHitView view,
            StateHitModel model,
            IStateHitService service,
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
        /// Only TraceOnEventArgs is acted on, and any other event type posted on the board is
        /// ignored here. The is-check makes the following cast succeed.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is global::QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        /// <summary>
        /// Overwrites the flag each time, so the latest posted value wins.
        /// </summary>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            this._traceOn = e.TraceOn;
        }

        #endregion

        /// <summary>
        /// Trims the ID before the lookup, so " MS01 " is looked up as "MS01". A null ID throws
        /// inside the try and is posted as a trace error rather than thrown.
        /// </summary>
        public void Initialize(string messageServerID)
        {
            try
            {
                StateHitModel modelBack = null;

                // Call the service to load the data from the database
                modelBack = this._service.LoadRecord(messageServerID.Trim());
                // A null result leaves the view showing what it had before. The loaded object is
                // only read; the presenter's own _model is not replaced, and it is filled later by
                // the change handlers and by Save.
                if (modelBack != null)
                {
                    // Setup the view with the data just loaded
                    this._view.MessageServerID = modelBack.MessageServerID.Trim();
                    this._view.DobMmYyyy = modelBack.DobMmYyyy;
                    this._view.EnableStateHit = modelBack.EnableStateHit;
                    this._view.FullDOB = modelBack.FullDOB;
                    this._view.FullName = modelBack.FullName;
                    this._view.LvStateHits = modelBack.LvStateHits;
                    this._view.Race = modelBack.Race;
                    this._view.Sex = modelBack.Sex;
                    this._view.DefaultsUsed = modelBack.DefaultsUsed;
                }
            }
            catch (Exception ex)
            {
                // Reports the full exception text, stack trace included, at TraceLevel.Error; the
                // method then returns normally.
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "StateHitPresenter",
                        "Initialize - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
        }

        /// <summary>
        /// Receives the model's PropertyChanged notifications, wired in the constructor. Any
        /// exception raised here is posted as an Error-level trace and does not propagate back into
        /// the model's setter.
        /// </summary>
        private void Model_PropertyChanged(
            object sender,
            PropertyChangedEventArgs e)
        {
            try
            {
                switch (e.PropertyName)
                {
                    case "LvStateHits":
                        break;
                    case "MessageServerID":
                        break;
                    case "EnableStateHit":
                        break;
                    case "FullName":
                        break;
                    case "Sex":
                        break;
                    case "Race":
                        break;
                    case "FullDOB":
                        break;
                    case "DobMmYyyy":
                        break;
                    case "DefaultsUsed":
                        break;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "StateHitPresenter",
                        "Model_PropertyChanged - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
        }

        /// <summary>
        /// Returns false without touching the model or service when the view is not dirty.
        /// Otherwise it copies the view fields into the presenter's model, hands the model to the
        /// service and returns true.
        /// </summary>
        public bool Save()
        {
            if (this._view.IsDirty == false)
            {
                return false;
            }

            // Copy from the view to the model
            this._model.MessageServerID = this._view.MessageServerID.Trim();
            // Only MessageServerID is trimmed; the other fields, including the ListView reference,
            // are assigned as they are. Any PropertyChanged the model raises for these assignments
            // runs Model_PropertyChanged before the save.
            this._model.LvStateHits = this._view.LvStateHits;
            this._model.DobMmYyyy = this._view.DobMmYyyy;
            this._model.EnableStateHit = this._view.EnableStateHit;
            this._model.FullDOB = this._view.FullDOB;
            this._model.FullName = this._view.FullName;
            this._model.Race = this._view.Race;
            this._model.Sex = this._view.Sex;
            
            // Save the model to the database
            this._service.SaveRecord(this._model);

            // Nothing here catches exceptions, so a null MessageServerID or a service failure
            // propagates to the caller and true is not returned.
            return true;
        }

        /// <summary>
        /// Gated by IsDirty like Save. The service receives the trimmed ID and the current number
        /// of rows in the state-hit ListView, for example 3 when the list shows three items. A null
        /// ID or list throws to the caller.
        /// </summary>
        public bool Delete()
        {
            if (this._view.IsDirty == false)
            {
                return false;
            }

            // Delete the record from the database
            this._service.DeleteRecord(this._view.MessageServerID.Trim(), this._view.LvStateHits.Items.Count);

            return true;
        }

        /// <summary>
        /// Each On...Changed handler copies one edited value from the view into the model. A
        /// failure in the model setter, or in any handler that setter invokes, is posted as an
        /// Error trace instead of reaching the view.
        /// </summary>
        public void OnDobMmYyyyChanged(
            string dobMmYyyy)
        {
            try
            {
                this._model.DobMmYyyy = dobMmYyyy;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "StateHitPresenter",
                        "OnDobMmYyyyChanged - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
        }

        /// <summary>
        /// The enable flag arrives as a string and is stored without conversion.
        /// </summary>
        public void OnEnableStateHitChanged(
            string enableStateHit)
        {
            try
            {
                this._model.EnableStateHit = enableStateHit;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "StateHitPresenter",
                        "OnEnableStateHitChanged - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
        }

        /// <summary>
        /// The full date of birth is stored as the string received, with no parsing or trimming.
        /// </summary>
        public void OnFullDOBChanged(
            string fullDOB)
        {
            try
            {
                this._model.FullDOB = fullDOB;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "StateHitPresenter",
                        "OnFullDOBChanged - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
        }

        /// <summary>
        /// The name is stored untrimmed.
        /// </summary>
        public void OnFullNameChanged(
            string fullName)
        {
            try
            {
                this._model.FullName = fullName;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "StateHitPresenter",
                        "OnFullNameChanged - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
        }

        /// <summary>
        /// Stores a reference to the view's ListView control itself, so later changes to that
        /// control's items are visible through the model without another call.
        /// </summary>
        public void OnLvStateHitsChanged(
            System.Windows.Forms.ListView lstView)
        {
            try
            {
                this._model.LvStateHits = lstView;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "StateHitPresenter",
                        "OnLvStateHitsChanged - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
        }

        /// <summary>
        /// Stored untrimmed here; Save trims the ID when it copies from the view.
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
                        "StateHitPresenter",
                        "OnMessageServerIDChanged - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
        }

        public void OnRaceChanged(
            string race)
        {
            try
            {
                this._model.Race = race;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "StateHitPresenter",
                        "OnRaceChanged - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
        }

        /// <summary>
        /// Same pattern as the other handlers: the value is stored as received.
        /// </summary>
        public void OnSexChanged(
            string sex)
        {
            try
            {
                this._model.Sex = sex;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "StateHitPresenter",
                        "OnSexChanged - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
        }
    }
}
