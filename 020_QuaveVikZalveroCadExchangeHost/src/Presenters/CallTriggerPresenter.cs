/*
 * Moves twelve call-trigger settings between a list of configuration elements and a view, using
 * the model as the staging area for validation. Initialize asks the service for each setting by
 * name and places the result in the view. Save works in the other direction. It returns early when
 * nothing was edited, and otherwise copies every setting from the view into the model and
 * validates it. On failure it shows and then clears the errors; on success it passes the model to
 * the service to write through the configuration manager. Errors live on the model and are exposed
 * through ErrorMessages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;

using QuaveVik.Zalvero.CadExchange.Host.Common;
using QuaveVik.Zalvero.CadExchange.Host.Managers;
using QuaveVik.Zalvero.CadExchange.Host.Models;
using QuaveVik.Zalvero.CadExchange.Host.Views.Interfaces;
using QuaveVik.Zalvero.CadExchange.Host.Services.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Presenters
{
    public class CallTriggerPresenter
    {
        ICallTriggerView _view;
        CallTriggerModel _model;
        ICallTriggerService _service;

        #region Properties



        #region ErrorMessages

        /// <summary>
        /// Returns the model's own collection, not a copy, so the Clear call in Save empties the
        /// model's list.
        /// </summary>
        public ErrorMessageCollection ErrorMessages
        {
            get { return _model.ErrorMessages; }
        }

        #endregion ErrorMessages

        #endregion Properties
        #region Methods

        #region Constructors

        public CallTriggerPresenter(ICallTriggerView view, CallTriggerModel model, ICallTriggerService service)
        {
            _view = view;
            _model = model;
            _service = service;
            _model.PropertyChanged += new PropertyChangedEventHandler(Model_PropertyChanged);
        }

        #endregion Constructors

        #region Initialize

        /// <summary>
        /// Each key string is both the lookup name passed to the service and the view property it
        /// fills, e.g. "CallEMD" fills the view's CallEMD.
        /// </summary>
        public void Initialize(List<XElement> configFile)
        {
            _view.CallCases = _service.GetCallTrigger("CallCases", configFile);
            _view.CallClose = _service.GetCallTrigger("CallClose", configFile);
            _view.CallEMD = _service.GetCallTrigger("CallEMD", configFile);
            _view.CallGeneral = _service.GetCallTrigger("CallGeneral", configFile);
            _view.CallLocation = _service.GetCallTrigger("CallLocation", configFile);
            _view.CallLocationChanges = _service.GetCallTrigger("CallLocationChanges", configFile);
            _view.CallNarrative = _service.GetCallTrigger("CallNarrative", configFile);
            _view.CallParties = _service.GetCallTrigger("CallParties", configFile);
            _view.CallVehicles = _service.GetCallTrigger("CallVehicles", configFile);
            _view.CallProtocols = _service.GetCallTrigger("CallProtocols", configFile);
            _view.CallPartyNumbers = _service.GetCallTrigger("CallPartyNumbers", configFile);
            _view.CallCreated = _service.GetCallTrigger("CallCreated", configFile);
        }

        #endregion Initialize

        #region Model_PropertyChanged

        /// <summary>
        /// Each listed property name only breaks, so model changes cause no action in this
        /// presenter.
        /// </summary>
        void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "CallCases":
                    break;
                case "CallClose":
                    break;
                case "CallEMD":
                    break;
                case "CallGeneral":
                    break;
                case "CallLocation":
                    break;
                case "CallLocationChanges":
                    break;
                case "CallNarrative":
                    break;
                case "CallParties":
                    break;
                case "CallPartyNumbers":
                    break;
                case "CallVehicles":
                    break;
                case "CallProtocols":
                    break;
                case "CallCreated":
                    break;
            }
        }

        #endregion Model_PropertyChanged
        #region Save

        /// <summary>
        /// Returns false in two cases: the view has no edits, or validation fails. After validation
        /// passes, the result is true only if ErrorMessages is still empty once the service has
        /// saved.
        /// </summary>
        public bool Save(ConfigurationManager configFile, List<XElement> callTriggerSettings, String exportID)
        {
            if (!_view.IsDirty)
            {
                return false;
            }

            // The whole set is copied, not only the changed values, so validation sees all twelve
            // values together.
            _model.CallCases = _view.CallCases;
            _model.CallClose = _view.CallClose;
            _model.CallEMD = _view.CallEMD;
            _model.CallGeneral = _view.CallGeneral;
            _model.CallLocation = _view.CallLocation;
            _model.CallLocationChanges = _view.CallLocationChanges;
            _model.CallNarrative = _view.CallNarrative;
            _model.CallParties = _view.CallParties;
            _model.CallVehicles = _view.CallVehicles;
            _model.CallProtocols = _view.CallProtocols;
            _model.CallPartyNumbers = _view.CallPartyNumbers;
            _model.CallCreated = _view.CallCreated;

            if (_model.Validate() == false)
            {
                // Errors are shown before they are cleared; clearing first would display an empty
                // list. Clearing afterwards lets a later Save start with no old messages.
                _view.ShowValidationErrors(ErrorMessages);
                ErrorMessages.Clear();
                return false;
            }
            _service.SaveCallTriggers(_model, configFile, callTriggerSettings, exportID);

            // Any errors added by the service are not cleared here, so they stay on the model for
            // the caller to read.
            return ErrorMessages.Count == 0;
        }

        #endregion Save

        public void OnCallCasesChanged()
        {
        }

        public void OnCallCloseChanged()
        {
        }

        public void OnCallEMDChanged()
        {
        }

        public void OnCallGeneralChanged()
        {
        }

        public void OnCallLocationChanged()
        {
        }

        public void OnCallLocationChangesChanged()
        {
        }

        public void OnCallNarrativeChanged()
        {
        }

        public void OnCallPartiesChanged()
        {
        }
        
        public void OnCallPartyNumberChanged()
        {
        }

        public void OnCallVehiclesChanged()
        {
        }

        public void OnCallProtocolsChanged()
        {
        }

        public void OnCallCreatedChanged()
        {
        }
        #endregion Methods

    }
}
