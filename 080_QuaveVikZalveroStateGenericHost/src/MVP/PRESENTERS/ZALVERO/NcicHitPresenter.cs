/*
 * Loads, edits, saves and deletes the NCIC hit settings for one message server. Initialize asks
 * the service for the stored record and copies each of its fields into the view. While the user
 * edits, the On...Changed handlers copy single values into the held model. Save copies the view's
 * fields into that model again and hands it to the service, and Delete asks the service to remove
 * the record. Save and Delete do nothing and return false unless the view reports unsaved edits.
 * Exceptions in loading and in each change handler are posted to the event board as error trace
 * writes.
 */
namespace QuaveVik.Zalvero.State.Generic.Host.MVP.PRESENTERS.ZALVERO
{
    using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
    using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO;
    using QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO.INTERFACES;
    using QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO.INTERFACES;
    using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
    using QuaveVik.Zalvero.State.Generic.WeakEvents;
    using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
    using System;
    using System.Diagnostics;

    // Responsible for presenting the contents of the NcicHitView.
    public partial class NcicHitPresenter : IEventBoardSubscriber
    {
        private EventBoard _eventBoard = null;
        private bool _traceOn = false;
        private string _messageServerID = string.Empty;

        // We hold a reference to the view.
        private INcicHitView _view = null;

        // We hold a reference to the model.
        private NcicHitModel _model = null;

        // We hold a reference to the service.
        private INcicHitService _service = null;

        public NcicHitPresenter(INcicHitView view, NcicHitModel model, INcicHitService service, Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _utils = utils;
            _view = view;
            _model = model;
            _service = service;

            _model.PropertyChanged += Model_PropertyChanged;
        }

        /// <summary>
        /// Only trace-on events are handled; any other event posted on the board is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        #region Model Event Handling.
        /// <summary>   
        /// Loads the NCIC hit settings and displays them in the view.
        /// </summary>
        public void Initialize(string messageServerID)
        {
            try
            {
                NcicHitModel model = null;
                // The record is looked up by the trimmed server ID. A null result from the service
                // leaves the view untouched.
                model = _service.LoadRecord(messageServerID.Trim());
                // Display data in the view now.
                if (model != null)
                {
                    // The stored ID is trimmed again before display, so surrounding spaces in the
                    // stored value are not shown.
                    _view.MessageServerID = model.MessageServerID.Trim();
                    _view.DobMmYyyy = model.DobMmYyyy;
                    _view.EnableNcicHit = model.EnableNcicHit;
                    _view.FullDOB = model.FullDOB;
                    _view.FullName = model.FullName;
                    // The hits list is assigned as a whole rather than item by item.
                    _view.LvNcicHits = model.LvNcicHits;
                    _view.Race = model.Race;
                    _view.Sex = model.Sex;
                    _view.DefaultsUsed = model.DefaultsUsed;
                }
            }
            catch (Exception ex)
            {
                // A failure part way through leaves the view holding the fields already assigned
                // above it.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("NcicHitPresenter", "Initialize - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        private void Model_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                switch (e.PropertyName)
                {
                    case "MessageServerID":
                        break;
                    case "LvNcicHits":
                        break;
                    case "DobMmYyyy":
                        break;
                    case "EnableNcicHit":
                        break;
                    case "FullDOB":
                        break;
                    case "FullName":
                        break;
                    case "Race":
                        break;
                    case "Sex":
                        break;
                    case "DefaultsUsed":
                        break;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("NcicHitPresenter", "Model_PropertyChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }
        #endregion.

        #region View Event Handling.
        public bool Save()
        {
            // Without unsaved edits the model is left as it is and no service call is made.
            if (!_view.IsDirty)
            {
                return false;
            }

            // Only the ID is trimmed here; the other text fields are copied exactly as the view
            // holds them.
            _model.MessageServerID = _view.MessageServerID.Trim();
            _model.LvNcicHits = _view.LvNcicHits;
            _model.DobMmYyyy = _view.DobMmYyyy;
            _model.EnableNcicHit = _view.EnableNcicHit;
            _model.FullDOB = _view.FullDOB;
            _model.FullName = _view.FullName;
            _model.Race = _view.Race;
            _model.Sex = _view.Sex;
            // The held model is passed to the service, and the change handlers may already have
            // updated it before Save ran.
            _service.SaveRecord(_model);
            return true;
        }

        public bool Delete()
        {
            // Delete is gated on unsaved edits too, so it returns false and deletes nothing when
            // the view is clean.
            if (!_view.IsDirty)
            {
                return false;
            }
            // The record to delete is identified by the trimmed ID together with the number of
            // items currently in the hits list.
            _service.DeleteRecord(_view.MessageServerID.Trim(), _view.LvNcicHits.Items.Count);
            return true;
        }
        #endregion.

        #region View Controls State Changes.
        public void OnDobMmYyyyChanged(string dobMmYyyy)
        {
            try
            {
                // Each change handler writes one value into the held model. A setter exception is
                // logged, not rethrown, so the view can hold the edited value while the model
                // keeps the old one.
                _model.DobMmYyyy = dobMmYyyy;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("NcicHitPresenter", "OnDobMmYyyyChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        public void OnEnableNcicHitChanged(string enableNcicHit)
        {
            try
            {
                _model.EnableNcicHit = enableNcicHit;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("NcicHitPresenter", "OnEnableNcicHitChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        public void OnFullDOBChanged(string fullDOB)
        {
            try
            {
                _model.FullDOB = fullDOB;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("NcicHitPresenter", "OnFullDOBChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        public void OnFullNameChanged(string fullName)
        {
            try
            {
                _model.FullName = fullName;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("NcicHitPresenter", "OnFullNameChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        public void OnLvNcicHitsChanged(System.Windows.Forms.ListView lstView)
        {
            try
            {
                // The ListView control itself is handed to the model.
                _model.LvNcicHits = lstView;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("NcicHitPresenter", "OnLvNcicHitsChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        public void OnMessageServerIDChanged(string messageServerID)
        {
            try
            {
                _model.MessageServerID = messageServerID;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("NcicHitPresenter", "OnMessageServerIDChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        public void OnRaceChanged(string race)
        {
            try
            {
                _model.Race = race;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("NcicHitPresenter", "OnRaceChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        public void OnSexChanged(string sex)
        {
            try
            {
                _model.Sex = sex;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("NcicHitPresenter", "OnSexChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }
        #endregion.
    }
}
