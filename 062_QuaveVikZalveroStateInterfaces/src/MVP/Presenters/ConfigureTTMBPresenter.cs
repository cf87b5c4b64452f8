/*
 * Connects the TTMB configuration view, model and service. Initialize loads the scalar settings
 * into the view, then the offered agency list, then the stored agency names and allowed responses.
 * Those two are ';'-separated strings, split and appended to the view's lists. Save, when the view
 * is dirty, copies the view into the model, including its list references, and then asks the
 * service to persist each setting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using QuaveVik.Zalvero.State.Interfaces.MVP.Views.Interfaces;
using QuaveVik.Zalvero.State.Interfaces.MVP.Models;
using QuaveVik.Zalvero.State.Interfaces.MVP.Services.Interfaces;
using QuaveVik.Zalvero.ProxyEndPointReader.SubProxy;

namespace QuaveVik.Zalvero.State.Interfaces.MVP.Presenters
{
    internal class ConfigureTTMBPresenter
    {
        
        private IConfigureTTMBView _view;
        private ConfigureTTMBModel _model;
        private IConfigureTTMBService _service;

        public ConfigureTTMBPresenter(IConfigureTTMBView view, ConfigureTTMBModel model, IConfigureTTMBService service)
        {
            this._view = view;
            this._model = model;
            this._service = service;

            // Subscribes to the model's PropertyChanged; the model must be non-null, and the
            // handler is never detached.
            _model.PropertyChanged += new PropertyChangedEventHandler(Model_PropertyChanged);
        }

        #region Initialize Methods

        public void Initialize()
        {
            this._view.NextCorrelationID = this._service.GetSetting("NextCorrelationID");
            this._view.AgencyORI = this._service.GetSetting("AgencyORI");
            // TTMBVersion is read from the key "MajorVersion", matching the key the service writes
            // it under.
            this._view.TTMBVersion = this._service.GetSetting("MajorVersion");
            this._view.TenantName = this._service.GetSetting("TenantName");
            // The offered names come from the depart agency string given to the service, not from
            // stored settings.
            List<string> names = this._service.LoadInitialAgencyNames();

            _view.LoadAgencyNames(names);
            // Example: a stored "A;B;" splits into "A", "B" and "", and the empty piece is
            // skipped, so A and B are appended to whatever LoadAgencyNames left in the view's
            // list.
            string sequenceNames = _service.GetSetting("AgencyNames");
            if (!string.IsNullOrEmpty(sequenceNames))
            {
                string[] ssNames = sequenceNames.Split(';');
                foreach (string ss in ssNames)
                {
                    if (!string.IsNullOrEmpty(ss))
                    {
                        _view.AgencyNames.Add(ss);
                    }
                }
            }

            // Split is called without a null check, so this relies on GetSetting giving a non-null
            // string; the shown service returns an empty string when its own read throws.
            string allowedResponses = _service.GetSetting("AllowedResponses");
            string[] ssResponses = allowedResponses.Split(';');
            foreach (string ss in ssResponses)
            {
                if (!string.IsNullOrEmpty(ss))
                {
                    // Enum.Parse is case-sensitive and throws ArgumentException for a name
                    // MessageType does not define. Nothing catches it here, so Initialize stops
                    // with the earlier entries already added.
                    _view.AllowedResponses.Add((MessageType)Enum.Parse(typeof(MessageType), ss));
                }
            }
        }
        #endregion

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

            switch (e.PropertyName)
            {
                case "NextCorrelationID":
                    break;
                case "AgencyORI":
                    break;
                case "TTMBVersion":
                    break;
                case "TenantName":
                    break;
                case "AgencyNames":
                    break;
                case "AllowedResponses":
                    break;
                default:
                    break;
            }
        }

        #region Save Methods

        /// <summary>
        /// Returns false without touching the model or service when the view is clean; otherwise it
        /// returns true after every save call has returned.
        /// </summary>
        public bool Save()
        {
            if (this._view.IsDirty == false)
            {
                //view is not dirty, exit without saving
                return false;
            }

            //update the model from the view
            this._model.NextCorrelationID = this._view.NextCorrelationID;
            this._model.AgencyORI = this._view.AgencyORI;
            this._model.TTMBVersion = this._view.TTMBVersion;
            this._model.TenantName = this._view.TenantName;
            // The view's list objects are handed over as they are, so the model and view share the
            // same two lists after this.
            this._model.AgencyNames = this._view.AgencyNames;
            this._model.AllowedResponses = this._view.AllowedResponses;
            

            //save the individual settings
            this._service.SaveNextCorrelationID(this._model);
            this._service.SaveAgencyORI(this._model);
            this._service.SaveTTMBVersion(this._model);
            this._service.SaveTenantName(this._model);
            this._service.SaveAgencyNames(this._model);
            this._service.SaveAllowedResponses(this._model);
            return true;
        }
        #endregion

        #region Action Methods

        public void OnNextCorrelationIDChanged() { }

        public void OnAgencyORIChanged() { }

        public void OnTTMBVersionChanged() { }

        public void OnTenantNameChanged() { }

        public void OnAgencyNamesChanged() { }

        public void OnAllowedResponsesChanged() { }

        #endregion
    }
}
