/*
 * Connects an export-definitions view to its model and service. Initialize fills the view from one
 * configuration XML element. Save copies the view back into the model, validates it and hands it
 * to the service for writing. Remove passes the current setting to the service for deletion. Both
 * Save and Remove return false at once unless the view reports edits.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Linq;
using QuaveVik.Zalvero.CadExchange.Host.Common;
using QuaveVik.Zalvero.CadExchange.Host.Managers;
using QuaveVik.Zalvero.CadExchange.Host.Models;
using QuaveVik.Zalvero.CadExchange.Host.Services.Interfaces;
using QuaveVik.Zalvero.CadExchange.Host.Views.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Presenters
{
    /// <summary>
    /// ExportDefinitionsPresenter
    /// </summary>
    public class ExportDefinitionsPresenter
    {
        private IExportDefinitionsView _view;
        private ExportDefinitionsModel _model;
        private IExportDefinitionsService _service;
        /// <summary>
        /// The model keeps a reference to this presenter through the PropertyChanged handler
        /// attached below for as long as that subscription lasts.
        /// </summary>
        public ExportDefinitionsPresenter(IExportDefinitionsView view, ExportDefinitionsModel model, IExportDefinitionsService service)
        {
            _view = view;
            _model = model;
            _service = service;

            _model.PropertyChanged += Model_PropertyChanged;
        }

        /// <summary>
        /// Initialize the export definitions view.
        /// </summary>
        /// <param name="configFile"></param>
        public void Initialize(XElement configFile)
        {
            // Each value is read by key from the same element. For the responder flags the keys
            // use upper-case type names ("IncludeFIREResponders") while the view uses
            // IncludeFireResponders, so these strings follow the configuration, not the view.
            _view.ConfigID = this._service.GetConfigID("ID", configFile);
            _view.ConfigType = this._service.GetConfigType("Type", configFile);
            _view.IncludeEMSResponders = this._service.GetExportTrigger("IncludeEMSResponders", configFile);
            _view.IncludeFireResponders = this._service.GetExportTrigger("IncludeFIREResponders", configFile);
            _view.IncludePoliceResponders = this._service.GetExportTrigger("IncludePOLICEResponders", configFile);
            _view.IncludeNarratives = this._service.GetExportTrigger("IncludeNarratives", configFile);
            _view.IncludeVehicles = this._service.GetExportTrigger("IncludeVehicles", configFile);
            _view.IsActive = this._service.GetExportTrigger("IsActive", configFile);
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "ConfigID":
                    break;
                case "IsActive":
                    break;
                case "LicenseLimit":
                    break;
                case "IncludePoliceResponders":
                    
                    break;
                case "IncludeFireResponders":
                    
                    break;
                case "IncldeEMSResponders":
                    
                    break;
                case "IncludeNarratives":
                    
                    break;
                case "IncludeVehicles":
                    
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

        public bool Save(ConfigurationManager configManager, XElement curSetting, bool isNew)
        {
            // An unedited view returns false without touching model or service, the same result as
            // failed validation, so false alone does not tell the caller whether anything was
            // wrong.
            if (!_view.IsDirty)
                return false;

            _model.ConfigID = _view.ConfigID;
            _model.ConfigType = _view.ConfigType;
            _model.IncludePoliceResponders = _view.IncludePoliceResponders;
            _model.IncludeFireResponders = _view.IncludeFireResponders;
            _model.IncludeEMSResponders = _view.IncludeEMSResponders;
            _model.IncludeNarratives = _view.IncludeNarratives;
            _model.IncludeVehicles = _view.IncludeVehicles;
            _model.IsActive = _view.IsActive;
            _model.AgencyID = _view.AgencyID;

            if (!_model.Validate())
            {
                // Shows the messages and then clears the model's collection, so the next Save
                // validates from an empty list instead of repeating these errors.
                _view.ShowValidationErrors(this.ErrorMessages);
                this.ErrorMessages.Clear();
                return false;
            }

            // curSetting and isNew are passed straight to the service; this presenter does not
            // inspect them.
            _service.SaveExportSettings(_model, configManager, curSetting, isNew);

            // Checked again after the service call, so any message the service adds to the model
            // makes Save return false.
            return _model.ErrorMessages.Count == 0;
        }

        public bool Remove(ConfigurationManager configManager, XElement curSetting)
        {
            if (!_view.IsDirty)
                return false;

            // The view is not copied into the model first, so the service receives the model as
            // the last Save or construction left it.
            return _service.RemoveExportSetting(_model, configManager, curSetting);
        }


        public void OnAgencyIDChanged(CheckedListBox.CheckedItemCollection selectedAgencyIDs)
        {
        }

        public void OnLicesneLimitChanged(int licenseLimit)
        {
        }

        public void OntextBoxConfigIDChanged()
        { 
        }

        public void OntextBoxConfigTypeChanged()
        {
        }

        public void OnIsActiveChanged()
        {
            
        }

        public void OnPoliceRespondersChanged()
        {

        }

        public void OnFireRespondersChanged()
        {

        }

        public void OnEMSRespondersChanged()
        {

        }

        public void OnIncludeNarrativesChanged()
        {

        }

        public void OnIncludeVehiclesChanged()
        {

        }
    }
}
