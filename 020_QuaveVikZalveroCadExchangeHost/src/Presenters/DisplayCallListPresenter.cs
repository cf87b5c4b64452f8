/*
 * Handles a single DisplayCallList setting. Initialize reads it through the service under the key
 * "DisplayCallList" and places it in the view. Save copies the view's value into the model and
 * validates it. If validation fails, it shows and clears the errors; if it passes, it has the
 * service write the value through the configuration manager with the given interface settings.
 * Errors come from the model through ErrorMessages.
 */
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
    public class DisplayCallListPresenter
    {
        IDisplayCallListView _view;
        DisplayCallListModel _model;
        IDisplayCallListService _service;

        #region Properties



        #region ErrorMessages

        /// <summary>
        /// Returns the model's collection itself, so clearing it in Save empties the model's list.
        /// </summary>
        public ErrorMessageCollection ErrorMessages
        {
            get { return _model.ErrorMessages; }
        }

        #endregion ErrorMessages

        #endregion Properties
        #region Methods

        #region Constructors

        public DisplayCallListPresenter(IDisplayCallListView view, DisplayCallListModel model, IDisplayCallListService service)
        {
            _view = view;
            _model = model;
            _service = service;
            _model.PropertyChanged += new PropertyChangedEventHandler(Model_PropertyChanged);
        }

        #endregion Constructors

        #region Initialize

        public void Initialize(List<XElement> configFile)
        {
            _view.DisplayCallList = _service.GetDisplayCallList("DisplayCallList", configFile);
        }

        #endregion Initialize

        #region Model_PropertyChanged

        void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "DisplayCallList":
                    break;
            }
        }

        #endregion Model_PropertyChanged
        #region Save

        /// <summary>
        /// Returns false when the view has no edits or validation fails; otherwise it returns true
        /// only when ErrorMessages is empty after the service save.
        /// </summary>
        public bool Save(ConfigurationManager configFile, List<XElement> interfaceSettings)
        {
            if (!_view.IsDirty)
            {
                return false;
            }

            _model.DisplayCallList = _view.DisplayCallList;

            if (_model.Validate() == false)
            {
                // Shows the errors before clearing them, so the user sees them and the next Save
                // starts with an empty list.
                _view.ShowValidationErrors(ErrorMessages);
                ErrorMessages.Clear();
                return false;
            }
            _service.SaveDisplayCallList(_model, configFile, interfaceSettings);

            // Errors added by the service are left in the collection for the caller.
            return ErrorMessages.Count == 0;
        }

        #endregion Save

        public void OnDisplayCallListChanged()
        {
        }
        #endregion Methods

    }
}
