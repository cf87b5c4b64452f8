/*
 * Copies a call number and a start and end date and time from a resubmit view into the model, then
 * hands the model to the service for submission. The model's change handler takes no action for
 * any of those five property names, and Initialize does nothing with its argument.
 */
using System.ComponentModel;

using QuaveVik.Zalvero.CadExchange.Host.Models;
using QuaveVik.Zalvero.CadExchange.Host.Views.Interfaces;
using QuaveVik.Zalvero.CadExchange.Host.Services.Interfaces;
using QuaveVik.Zalvero.Common;

namespace QuaveVik.Zalvero.CadExchange.Host.Presenters
{
    class CallResubmitPresenter
    {
        ICallResubmitView _view;
        CallResubmitModel _model;
        ICallResubmitService _service;

        public CallResubmitPresenter(ICallResubmitView view, CallResubmitModel model, ICallResubmitService service)
        {
            _view = view;
            _model = model;
            _service = service;

            _model.PropertyChanged += new PropertyChangedEventHandler(Model_PropertyChanged);
        }

        public void Initialize(QuasaLin quasaLin)
        {
        }

        void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "CallNumber":
                case "StartDate":
                case "StartTime":
                case "EndDate":
                case "EndTime":
                    break;
            }
        }

        /// <summary>
        /// Returns false and leaves the model alone when the view reports no edits; otherwise the
        /// result is whatever the service's SubmitCalls returns.
        /// </summary>
        public bool SubmitCalls()
        {
            if (!_view.IsDirty)
            {
                return false;
            }

            // All five fields are copied before the service call, so the service gets a model
            // holding the view's current values.
            _model.CallNumber = _view.CallNumber;
            _model.StartDate = _view.StartDate;
            _model.StartTime = _view.StartTime;
            _model.EndDate = _view.EndDate;
            _model.EndTime = _view.EndTime;

            return _service.SubmitCalls(_model);
        }

        public void OnPageTemplateChanged()
        {
        }
    }
}
