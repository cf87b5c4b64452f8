/*
 * Moves export delivery options between a delivery view, its model and a service. The options are
 * a file flag, file path, delete flag, file name prefix and three responder-type flags. Initialize
 * reads only the path, delete flag and prefix from the configuration's Folder child. Save copies
 * all seven view values into the model, validates them and asks the service to write them under
 * the given export ID, returning false when the view has no edits or validation fails.
 */
using System.ComponentModel;
using System.Xml.Linq;
using QuaveVik.Zalvero.CadExchange.Host.Common;
using QuaveVik.Zalvero.CadExchange.Host.Managers;
using QuaveVik.Zalvero.CadExchange.Host.Models;
using QuaveVik.Zalvero.CadExchange.Host.Services.Interfaces;
using QuaveVik.Zalvero.CadExchange.Host.Views.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Presenters
{
    public class ExportDeliveryPresenter
    {
        private IExportDeliveryView _view;
        private ExportDeliveryModel _model;
        private IExportDeliveryService _service;

        public ExportDeliveryPresenter(IExportDeliveryView view, ExportDeliveryModel model, IExportDeliveryService service)
        {
            _view = view;
            _model = model;
            _service = service;

            _model.PropertyChanged += Model_PropertyChanged;
        }

        public void Initialize(XElement configFile)
        {
            // Element returns null when configFile has no Folder child, and that null is passed to
            // each service call below, so their handling of a missing folder decides what the view
            // shows.
            XElement folder = configFile.Element("Folder");
            // Keys are resolved against the Folder element rather than the root configuration
            // element.
            _view.FilePath = this._service.GetFilePath("FilePath", folder);
            _view.DeleteFile = this._service.GetExportTrigger("DeleteFile", folder);
            _view.FileNamePrefix = this._service.GetFileNamePrefix("FileNamePrefix", folder);
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "File":
                    break;
                case "FilePath":
                    break;
                case "DeleteFile":
                    break;
                case "FileNamePrefix":
                    break;
                case "WEBServiceURL":
                    break;
                case "WEB":
                    break;
                case "WEBServiceName":
                    break;
                case "IncludeEMSResponders":
                    break;
                case "IncludeFIREResponders":
                    break;
                case "IncludePOLICEResponders":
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

        public bool Save(ConfigurationManager configFile, XElement folderSettings, string exportID)
        {
            if (!_view.IsDirty)
                return false;

            _model.File = _view.File;
            _model.FilePath = _view.FilePath;
            _model.DeleteFile = _view.DeleteFile;
            _model.FileNamePrefix = _view.FileNamePrefix;
            _model.IncludeEMSResponders = _view.IncludeEMSResponders;
            _model.IncludeFIREResponders = _view.IncludeFIREResponders;
            _model.IncludePOLICEResponders = _view.IncludePOLICEResponders;

            if (!_model.Validate())
            {
                // Errors are shown and then cleared, so they do not carry into the next attempt.
                _view.ShowValidationErrors(this.ErrorMessages);
                this.ErrorMessages.Clear();
                return false;
            }

            // folderSettings and exportID go to the service unchanged.
            _service.SaveFolderOptions(_model, configFile, folderSettings, exportID);

            // Any message the service adds while saving turns the result to false.
            return _model.ErrorMessages.Count == 0;
        }

        public void OnFileChanged()
        { 
        }

        public void OnFileNameChanged()
        {
        }

        public void OnDeleteFileChanged()
        { 
        }

        public void OnFileNamePrefixChanged()
        {
        }

        public void OnIncludeEMSRespondersChanged()
        {
        }

        public void OnIncludeFIRERespondersChanged()
        {
        }

        public void OnIncludePOLICERespondersChanged()
        {
        }
    }
}
