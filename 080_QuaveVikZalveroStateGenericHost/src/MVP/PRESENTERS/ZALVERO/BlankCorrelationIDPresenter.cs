/*
 * Checks for and deletes query request and response records with a blank correlation ID, and shows
 * their counts and status text. View actions call the service and write the results into the
 * model. The model's PropertyChanged events are then mapped by name onto the matching view
 * property, so the view is updated through the model rather than directly. Each operation first
 * writes an in-progress message and then replaces it with the result text. Trace-on events from
 * the event board set the trace flag.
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

    public partial class BlankCorrelationIDPresenter : IEventBoardSubscriber
    {
        private EventBoard _eventBoard = null;
        private bool _traceOn = false;

        // We hold a reference to the view.
        private IBlankCorrelationIDView _view = null;

        // We hold a reference to the model.
        private BlankCorrelationIDModel _model = null;

        // We hold a reference to the service.
        private IBlankCorrelationIDService _service = null;

        public BlankCorrelationIDPresenter(IBlankCorrelationIDView view, BlankCorrelationIDModel model, IBlankCorrelationIDService service, Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _utils = utils;
            _view = view;
            _model = model;
            _service = service;

            _model.PropertyChanged += Model_PropertyChanged;
        }

        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            // Events of any other type pass through without effect.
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
        private void Model_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // An exception from setting a view property is logged to the event board instead of
            // escaping into the model's setter.
            try
            {
                // Property names not listed are ignored, so a new model property needs its own
                // case here before it reaches the view.
                switch (e.PropertyName)
                {
                    case "BlankResponseCounter":
                        _view.BlankResponseCounter = _model.BlankResponseCounter;
                        break;
                    case "BlankRequestCounter":
                        _view.BlankRequestCounter = _model.BlankRequestCounter;
                        break;
                    case "DeleteResponseCounter":
                        _view.DeleteResponseCounter = _model.DeleteResponseCounter;
                        break;
                    case "DeleteRequestCounter":
                        _view.DeleteRequestCounter = _model.DeleteRequestCounter;
                        break;
                    case "BlankRecordsMessage1":
                        _view.BlankRecordsMessage1 = _model.BlankRecordsMessage1;
                        break;
                    case "BlankRecordsMessage2":
                        _view.BlankRecordsMessage2 = _model.BlankRecordsMessage2;
                        break;
                    case "DeleteRecordsMessage1":
                        _view.DeleteRecordsMessage1 = _model.DeleteRecordsMessage1;
                        break;
                    case "DeleteRecordsMessage2":
                        _view.DeleteRecordsMessage2 = _model.DeleteRecordsMessage2;
                        break;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("BlankCorrelationIDPresenter", "Model_PropertyChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }
        #endregion.

        #region View Event Handling.
        public void OnCheckForBlankIDs()
        {
            _model.BlankRecordsMessage1 = "Checking for Blank State Query Request Records....";
            // The returned model only carries the count. A null result leaves the "Checking"
            // message in place and the counter unchanged.
            BlankCorrelationIDModel requestsCounterModel = _service.GetBlankRecordRequestCount();
            if (requestsCounterModel != null)
            {
                // For example, a count of 4 gives "4 blank State Query Request records were
                // found."
                _model.BlankRecordsMessage1 = Convert.ToString(requestsCounterModel.BlankRequestCounter) + " blank State Query Request records were found.";
                _model.BlankRequestCounter = requestsCounterModel.BlankRequestCounter;
            }

            _model.BlankRecordsMessage2 = "Checking for Blank State Query Response Records....";
            // The response check repeats the same steps, writing to the second message and to the
            // response counter.
            requestsCounterModel = _service.GetBlankRecordResponseCount();
            if (requestsCounterModel != null)
            {
                _model.BlankRecordsMessage2 = Convert.ToString(requestsCounterModel.BlankResponseCounter) + " blank State Query Response records were found.";
                _model.BlankResponseCounter = requestsCounterModel.BlankResponseCounter;
            }
        }

        public void OnDeleteBlankRequests()
        {
            _model.DeleteRecordsMessage1 = "Deleting State Request Records...";
            // The counter is stored before the message is built, and the text reads it back from
            // the model. Exceptions from the service are not caught here and reach the caller.
            _model.DeleteRequestCounter = _service.DeleteBlankRequestsRecords();
            // A service result of 3 yields "3 blank request records were deleted".
            _model.DeleteRecordsMessage1 = Convert.ToString(_model.DeleteRequestCounter) + " blank request records were deleted";
        }

        public void OnDeleteBlankResponses()
        {
            _model.DeleteRecordsMessage2 = "Deleting State Response Records...";
            // Same order as the request delete: status text, then the service call, then the
            // count-based message.
            _model.DeleteResponseCounter = _service.DeleteBlankResponseRecords();
            _model.DeleteRecordsMessage2 = Convert.ToString(_model.DeleteResponseCounter) + " blank response records were deleted";
        }
        #endregion.
    }
}
