/*
 * Manages which responder status changes trigger an export, together with EMS, fire and police
 * responder flags. The status changes are dispatch, en route, arrive, clear, hospital arrival and
 * clearing, back in quarters and back in service. Initialize reads each trigger by key from a list
 * of configuration elements into the view. Save copies the eleven view values into the model,
 * validates them and passes the model, the target settings and an export ID to the service. The
 * model's PropertyChanged is subscribed in the constructor and routed through a switch on the
 * property name.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;
using QuaveVik.Zalvero.CadExchange.Host.Common;
using QuaveVik.Zalvero.CadExchange.Host.Managers;
using QuaveVik.Zalvero.CadExchange.Host.Models;
using QuaveVik.Zalvero.CadExchange.Host.Services.Interfaces;
using QuaveVik.Zalvero.CadExchange.Host.Views.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Presenters
{
    public class ResponderTriggerPresenter
    {
        private IResponderTriggerView _view;
        private ResponderTriggerModel _model;
        private IResponderTriggerService _service;

        public ResponderTriggerPresenter(IResponderTriggerView view, ResponderTriggerModel model, IResponderTriggerService service)
        {
            _view = view;
            _model = model;
            _service = service;

            _model.PropertyChanged += Model_PropertyChanged;
        }

        public void Initialize(List<XElement> configFile)
        {
            _view.ResponderDispatch = this._service.GetResponderTrigger("ResponderDispatch", configFile);
            _view.ResponderEnroute = this._service.GetResponderTrigger("ResponderEnroute", configFile);
            _view.ResponderArrive = this._service.GetResponderTrigger("ResponderArrive", configFile);
            _view.ResponderClear = this._service.GetResponderTrigger("ResponderClear", configFile);
            _view.ResponderArriveAtHospital = this._service.GetResponderTrigger("ResponderArriveAtHospital", configFile);
            _view.ResponderClearFromHospital = this._service.GetResponderTrigger("ResponderClearFromHospital", configFile);
            _view.ResponderPutBackInQuarters = this._service.GetResponderTrigger("ResponderPutBackInQuarters", configFile);
            _view.ResponderPutBackInService = this._service.GetResponderTrigger("ResponderPutBackInService", configFile);
            // The configuration keys for the three responder types put the type last
            // ("ResponderEMS"), while the view and model put it first (EMSResponder). These
            // strings follow the configuration and would stop matching it if renamed to the
            // property names.
            _view.EMSResponder = this._service.GetResponderTrigger("ResponderEMS", configFile);
            _view.FIREResponder = this._service.GetResponderTrigger("ResponderFIRE", configFile);
            _view.POLICEResponder = this._service.GetResponderTrigger("ResponderPOLICE", configFile);
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "ResponderDispatch":
                    break;
                case "ResponderEnroute":
                    break;
                case "ResponderArrive":
                    break;
                case "ResponderClear":
                    break;
                case "ResponderArriveAtHospital":
                    break;
                case "ResponderClearFromHospital":
                    break;
                case "ResponderPutBackInQuarters":
                    break;
                case "ResponderPutBackInService":
                    break;
                case "EMSResponder":
                    break;
                case "FIREResponder":
                    break;
                case "POLICEResponder":
                    break;
            }
        }

        public ErrorMessageCollection ErrorMessages
        {
            get
            {
                return _model.ErrorMessages;
            }
        }

        public bool Save(ConfigurationManager configFile, List<XElement> responderTriggerSettings, string exportID)
        {
            // A view with no edits returns false before the model is touched, so the model keeps
            // the values from the previous Save.
            if (!_view.IsDirty)
                return false;

            _model.ResponderDispatch = _view.ResponderDispatch;
            _model.ResponderEnroute = _view.ResponderEnroute;
            _model.ResponderArrive = _view.ResponderArrive;
            _model.ResponderClear = _view.ResponderClear;
            _model.ResponderArriveAtHospital = _view.ResponderArriveAtHospital;
            _model.ResponderClearFromHospital = _view.ResponderClearFromHospital;
            _model.ResponderPutBackInQuarters = _view.ResponderPutBackInQuarters;
            _model.ResponderPutBackInService = _view.ResponderPutBackInService;
            _model.EMSResponder = _view.EMSResponder;
            _model.FIREResponder = _view.FIREResponder;
            // All eleven assignments run before validation, so Validate sees the complete set
            // rather than a mix of old and new values.
            _model.POLICEResponder = _view.POLICEResponder;

            if (!_model.Validate())
            {
                // The view is shown the messages before they are cleared; reversing these two
                // calls would show an empty list.
                _view.ShowValidationErrors(this.ErrorMessages);
                this.ErrorMessages.Clear();
                return false;
            }

            // responderTriggerSettings and exportID go to the service as given; this presenter
            // does not check that the list is non-empty or the ID non-null.
            _service.SaveResponderTriggers(_model, configFile, responderTriggerSettings, exportID);

            // True only if the service left the model's message collection empty, so errors raised
            // during writing still produce false.
            return _model.ErrorMessages.Count == 0;
        }

        public void OnDispatchChanged()
        { 
        }

        public void OnEnRouteChanged()
        { 
        }

        public void OnArriveChanged()
        { 
        }

        public void OnClearChanged()
        { 
        }

        public void OnArriveAtHospitalChanged()
        { 
        }

        public void OnClearFromHospitalChanged()
        { 
        }

        public void OnPutBackInQuartersChanged()
        {
        }

        public void OnPutBackInServiceChanged()
        {
        }

        public void OnEMSResponderChanged()
        {
        }

        public void OnFIREResponderChanged()
        {
        }

        public void OnPOLICEResponderChanged()
        {
        }
    }
}
