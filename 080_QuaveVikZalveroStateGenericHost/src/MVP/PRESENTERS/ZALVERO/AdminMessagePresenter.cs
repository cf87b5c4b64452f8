/*
 * Keeps the message server ID of the admin message screen in step between view and model. The
 * constructor joins the event board and subscribes to the model's PropertyChanged. Initialize
 * pushes a trimmed ID into the view, and OnMessageServerIDChanged copies user edits into the
 * model. Save copies the view's value into the model only when the view reports unsaved edits.
 * Errors in Initialize and in the change handler are posted to the event board as error-level
 * trace writes instead of being thrown.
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

    // Responsible for presenting the contents of the AdminMessageView.
    public partial class AdminMessagePresenter : IEventBoardSubscriber
    {
        private EventBoard _eventBoard = null;
        private bool _traceOn = false;

        // We hold a reference to the view.
        private IAdminMessageView _view = null;

        // We hold a reference to the model.
        private AdminMessageModel _model = null;

        // We hold a reference to the service.
        private IAdminMessageService _service = null;

        public AdminMessagePresenter(IAdminMessageView view, AdminMessageModel model, IAdminMessageService service, Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // Registering means EventBoard_EventPosted is called for events posted to this board,
            // trace switches included.
            _eventBoard.AddSubscriber(this);

            _utils = utils;
            _view = view;
            _model = model;
            _service = service;

            _model.PropertyChanged += Model_PropertyChanged;
        }

        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            // Only trace-on events are acted on; any other event type is ignored here.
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
        public void Initialize(string messageServerID)
        {
            try
            {
                // A null argument makes Trim throw, and the catch below turns that into a trace
                // write, so the view keeps its previous value.
                _view.MessageServerID = messageServerID.Trim();
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("AdminMessagePresenter", "Initialize - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        private void Model_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }
        #endregion.

        #region View Event Handling.
        public bool Save()
        {
            // With no edits there is nothing to copy, and the caller gets false.
            if (!_view.IsDirty)
            {
                return false;
            }

            // Only the model changes here; this method calls no service, so nothing is persisted.
            _model.MessageServerID = _view.MessageServerID;

            return true;
        }
        #endregion.

        #region View Controls State Changes.
        public void OnMessageServerIDChanged(string messageServerID)
        {
            try
            {
                _model.MessageServerID = messageServerID;
            }
            catch (Exception ex)
            {
                // The model's value stays as it was when its setter throws.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("AdminMessagePresenter", "OnMessageServerIDChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }
        #endregion.
    }
}
