/*
 * Connects the FoxTalk configuration view, model and service. Initialize reads each setting by key
 * from the service and writes it into the view. Save checks whether the view is dirty. If so, it
 * copies every view field into the model and then calls one service save per setting, passing the
 * whole model each time. The expected order is construction, then Initialize to fill the screen,
 * then Save as often as needed.
 */
using System;
using System.ComponentModel;

using QuaveVik.Zalvero.State.Interfaces.MVP.Views.Interfaces;
using QuaveVik.Zalvero.State.Interfaces.MVP.Models;
using QuaveVik.Zalvero.State.Interfaces.MVP.Services.Interfaces;

namespace QuaveVik.Zalvero.State.Interfaces.MVP.Presenters
{
    internal class ConfigureFoxTalkPresenter
    {
        
        private IConfigureFoxTalkView _view;
        private ConfigureFoxTalkModel _model;
        private IConfigureFoxTalkService _service;

        /// <summary>
        /// The model must be non-null, since the constructor subscribes to its PropertyChanged at
        /// once. The handler is never removed, so the model keeps a reference to this presenter.
        /// </summary>
        public ConfigureFoxTalkPresenter(IConfigureFoxTalkView view, ConfigureFoxTalkModel model, IConfigureFoxTalkService service)
        {
            this._view = view;
            this._model = model;
            this._service = service;

            _model.PropertyChanged += new PropertyChangedEventHandler(Model_PropertyChanged);
        }

        #region Initialize Methods
        /// <summary>
        /// Three view fields load from keys that differ from their names: AgencyORI from
        /// "DeviceID", FoxTalkDAC from "TDAC", and the two versions from "MajorVersion" and
        /// "MinorVersion".
        /// </summary>
        public void Initialize()
        {
            this._view.RemoteIPAddress = this._service.GetSetting("RemoteIPAddress");
            this._view.RemotePort = this._service.GetSetting("RemotePort");
            this._view.ReconnectInterval = this._service.GetSetting("ReconnectInterval");
            this._view.NextCorrelationID = this._service.GetSetting("NextCorrelationID");
            this._view.OwnerLookup = this._service.GetSetting("OwnerLookup");
            this._view.UseEncryption = this._service.GetSetting("UseEncryption");
            this._view.AgencyORI = this._service.GetSetting("DeviceID");
            this._view.FoxTalkDAC = this._service.GetSetting("TDAC");
            this._view.FoxTalkMajorVersion = this._service.GetSetting("MajorVersion");
            this._view.FoxTalkMinorVersion = this._service.GetSetting("MinorVersion");
            this._view.AutoRequestImage = this._service.GetSetting("AutoRequestImage");
        }
        #endregion

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

            switch (e.PropertyName)
            {
                case "RemoteIPAddress":
                    break;
                case "RemotePort":
                    break;
                case "RetryInterval":
                    break;
                case "ReconnectInterval":
                    break;
                case "NextCorrelationID":
                    break;
                case "UseEncryption":
                    break;
                case "OwnerLookup":
                    break;
                case "AgencyORI":
                    break;
                case "FoxTalkDAC":
                    break;
                case "FoxTalkMajorVersion":
                    break;
                case "FoxTalkMinorVersion":
                    break;
                case "AutoRequestImage":
                    break;
                default:
                    break;
            }
        }

        #region Save Methods
        /// <summary>
        /// Returns false and touches neither model nor service when the view is clean; IsDirty is
        /// not reset here after a save.
        /// </summary>
        public bool Save()
        {
            if (this._view.IsDirty == false)
            {
                //view is not dirty, exit without saving
                return false;
            }

            //update the model from the view
            this._model.RemoteIPAddress = this._view.RemoteIPAddress;

            // Every model field must be filled before the save calls below, because each of them
            // receives the whole model and reads its own property from it.
            this._model.RemotePort = this._view.RemotePort;
            this._model.ReconnectInterval = this._view.ReconnectInterval;
            this._model.NextCorrelationID = this._view.NextCorrelationID;
            this._model.OwnerLookup = this._view.OwnerLookup;
            this._model.UseEncryption = this._view.UseEncryption;
            this._model.AgencyORI = this._view.AgencyORI;
            this._model.FoxTalkDAC = this._view.FoxTalkDAC;
            this._model.FoxTalkMajorVersion = this._view.FoxTalkMajorVersion;
            this._model.FoxTalkMinorVersion = this._view.FoxTalkMinorVersion;
            this._model.AutoRequestImage = this._view.AutoRequestImage;

            //save the individual settings
            this._service.SaveRemoteIPAddress(this._model);

            // Each setting is saved by its own call in a fixed order. No result from these calls
            // is inspected, and true is returned once they all return.
            this._service.SaveRemotePort(this._model);
            this._service.SaveReconnectInterval(this._model);
            this._service.SaveNextCorrelationID(this._model);
            this._service.SaveOwnerLookup(this._model);
            this._service.SaveUseEncryption(this._model);
            this._service.SaveAgencyORI(this._model);
            this._service.SaveFoxTalkDAC(this._model);
            this._service.SaveFoxTalkMajorVersion(this._model);
            this._service.SaveFoxTalkMinorVersion(this._model);
            this._service.SaveAutoRequestImage(this._model);
            return true;
        }
        #endregion

        #region Action Methods
        public void OnRemoteIPAddressChanged() { }

        public void OnRemotePortChanged() { }

        public void OnReconnectIntervalChanged() { }

        public void OnNextCorrelationIDChanged() { }

        public void OnAgencyORIChanged() { }

        public void OnFoxTalkDACChanged() { }

        public void OnOwnerLookupChanged() { }

        public void OnUseEncryptionChanged() { }

        public void OnFoxTalkMajorVersionChanged() { }

        public void OnFoxTalkMinorVersionChanged() { }

        public void OnAutoRequestImageChanged() { }

        #endregion
    }
}
