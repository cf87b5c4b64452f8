/*
 * Handles the page template setting of an export. Initialize reads the template's file path from
 * the configuration's PageTemplate child into the view, and Save writes the view's value back
 * through the service after a dirty check and validation. The class has no access modifier, so it
 * is internal and only code in the same assembly can create it.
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
    class TransformPresenter
    {
        private ITransformView _view;
        private TransformModel _model;
        private ITransformService _service;

        public TransformPresenter(ITransformView view, TransformModel model, ITransformService service)
        {
            _view = view;
            _model = model;
            _service = service;

            _model.PropertyChanged += Model_PropertyChanged;
        }

        public void Initialize(XElement configFile)
        {
            // Element yields null when there is no PageTemplate child, and that null goes straight
            // to the service with the "FilePath" key.
            XElement template = configFile.Element("PageTemplate");
            _view.PageTemplate = this._service.GetPageTemplate("FilePath", template);
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "PageTemplate":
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

        public bool Save(ConfigurationManager configFile, XElement templateSettings, string exportID)
        {
            if (!_view.IsDirty)
                return false;

            _model.PageTemplate = _view.PageTemplate;

            if (!_model.Validate())
            {
                _view.ShowValidationErrors(this.ErrorMessages);
                this.ErrorMessages.Clear();
                return false;
            }

            _service.SavePageTemplate(_model, configFile, templateSettings, exportID);

            // False if the service adds any message to the model while saving.
            return _model.ErrorMessages.Count == 0;
        }

        public void OnPageTemplateChanged()
        {
        }
    }
}
