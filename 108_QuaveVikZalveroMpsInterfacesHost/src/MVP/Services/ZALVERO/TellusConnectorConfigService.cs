/*
 * Reads, writes and deletes the Tellus connector configuration as one setting whose ID comes from
 * the injected interface definition, keyed by "MPS", the module ID and the message server ID. Both
 * LoadRecord overloads create a fresh model and fill its configuration buffer from the stored
 * setting when one exists. When multi-agency is not activated, they also turn on the police, fire
 * and EMS flags according to which products QuasaLin reports as installed. Every method catches
 * exceptions, posts them to the event board as error traces, and signals failure through false or
 * a partly filled model.
 */
using System;
using System.Diagnostics;
using QuaveVik.Zalvero.Mps.Interfaces.Business.Interface.Definition;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.ZALVERO;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Services.ZALVERO.Interfaces;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using COMMON = QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using TWB = QuaveVik.Zalvero.Mps.Interfaces.Host;
using TLA = QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using System.Windows.Forms;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Mps.Interfaces.Business.Impl.PersistObj;
using QuaveVik.Zalvero.Common.Persist;
using QuaveVik.Zalvero.Common.Misc;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Services.ZALVERO
{
    public class TellusConnectorConfigService : ITellusConnectorConfigService, IEventBoardSubscriber
    {
        #region - Fields -

        private SettingsManager _zalveroSettings;
        private EventBoard _eventBoard;
        private bool _traceOn;
        private COMMON.Utils _utils;
        /// <summary>
        /// Supplies the setting ID used by every save, load and delete in this service.
        /// </summary>
        private IInterfaceDefinition _interfaceDefinition;

        #endregion - /Fields -

        #region - Constructor -

        public TellusConnectorConfigService (COMMON.Utils utils, EventBoard eventBoard, IInterfaceDefinition interfaceDefinition)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _interfaceDefinition = interfaceDefinition;

            _utils = utils;

            _zalveroSettings = new SettingsManager(_utils.QuasaLin);
        }

        #endregion - /Constructor -

        #region - Event Board Events -

        /// <summary>
        /// Only TraceOnEventArgs are handled; any other event posted on the board is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TLA.TraceOnEventArgs)
                this.OnTraceOn(sender, (TLA.TraceOnEventArgs)e);
        }    

        protected void OnTraceOn(object sender, TLA.TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion - /Event Board Events -

        #region - Save Record-

        public bool SaveRecord(TellusConnectorConfigModel tellusConnectorConfigModel)
        {
           bool wasSuccessful = false;
            try
            {
                // The module and server IDs are trimmed, so a null ID throws
                // NullReferenceException here; the catch below turns that into false.
                _zalveroSettings.SaveSetting(_interfaceDefinition.InterfaceConnectorSettingID, tellusConnectorConfigModel.TellusConnectorConfig.tRecBuffer, "MPS", tellusConnectorConfigModel.ModuleID.Trim(), "", true, tellusConnectorConfigModel.MessageServerID.Trim());
                wasSuccessful = true;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TLA.TraceWriteEventArgs("TellusConnectorConfigService", "SaveRecord - Exception", ex.ToString(), TraceLevel.Error));
                wasSuccessful = false;
            }

            return wasSuccessful;
        }

        #endregion - /Save Record-

        #region - Delete Record-

        public bool DeleteRecord(TellusConnectorConfigModel tellusConnectorConfigModel)
        {
            bool wasSuccessful = false;

            try
            {
                // Success means only a BtrStatus.NoError result. The call passes only the setting
                // ID, not the model's module or server ID.
                if (_zalveroSettings.DeleteSetting(_interfaceDefinition.InterfaceConnectorSettingID) == BtrStatus.NoError)
                    wasSuccessful = true;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TLA.TraceWriteEventArgs("TellusConnectorConfigService", "DeleteRecord - Exception", ex.ToString(), TraceLevel.Error));
                wasSuccessful = false;
            }

            return wasSuccessful;
        }

        #endregion - /Delete Record-

        #region - Load Record-
        /// <summary>
        /// When no setting is stored, this returns a model with an empty configuration record and
        /// without the IDs set.
        /// </summary>
        public TellusConnectorConfigModel LoadRecord(string messageServerID, string moduleID)
        {
            TellusConnectorConfigModel tellusConnectorConfigModel = null;

          
            

            try
            {
                // The model is created before the read, so an exception thrown later still returns
                // this partly built model rather than null.
                tellusConnectorConfigModel = new TellusConnectorConfigModel();
                tellusConnectorConfigModel.TellusConnectorConfig = new TellusConnConfigString();
                string recBuf = _zalveroSettings.GetSetting(_interfaceDefinition.InterfaceConnectorSettingID, "MPS", moduleID, "", messageServerID, true);

                if (!string.IsNullOrEmpty(recBuf))
                {
                    tellusConnectorConfigModel.TellusConnectorConfig.tRecBuffer = recBuf;
                    tellusConnectorConfigModel.MessageServerID = messageServerID;
                    tellusConnectorConfigModel.ModuleID = moduleID;
                }

                // The flags are only ever set to true here. For example, with RMS installed but
                // not MPS, UsePoliceConfig becomes true; with FireSys set, UseFireConfig becomes
                // true; with EMS not installed, UseEMSConfig keeps the model's default. When
                // multi-agency is activated, all three keep their defaults.
                if (!_utils.QuasaLin.MultiAgencyIsActivated())
                {
                    if(_utils.QuasaLin.MpsInstalled || _utils.QuasaLin.RmsInstalled)
                    {
                        tellusConnectorConfigModel.UsePoliceConfig = true;
                    }

                    if (_utils.QuasaLin.FmsInstalled || _utils.QuasaLin.FireSys)
                    {
                        tellusConnectorConfigModel.UseFireConfig = true;
                    }

                    if (_utils.QuasaLin.EmsInstalled)
                    {
                        tellusConnectorConfigModel.UseEMSConfig = true;
                    }

                }

            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TLA.TraceWriteEventArgs("TellusConnectorConfigService", "LoadRecord - Exception", ex.ToString(), TraceLevel.Error));
            }

            return tellusConnectorConfigModel;
        }

        /// <summary>
        /// Works like the ID-based overload, except that the IDs are taken from the given model and
        /// are copied into the result even when no record is stored.
        /// </summary>
        public TellusConnectorConfigModel LoadRecord(TellusConnectorConfigModel tellusConnectorConfigModel)
        {
            TellusConnectorConfigModel localModel = null;

            try
            {
                localModel = new TellusConnectorConfigModel();
                string recBuf = _zalveroSettings.GetSetting(_interfaceDefinition.InterfaceConnectorSettingID, "MPS", tellusConnectorConfigModel.ModuleID, "", tellusConnectorConfigModel.MessageServerID, true);

                if (!string.IsNullOrEmpty(recBuf))
                {
                    localModel.TellusConnectorConfig.tRecBuffer = recBuf;
                }

                localModel.MessageServerID = tellusConnectorConfigModel.MessageServerID;
                localModel.ModuleID = tellusConnectorConfigModel.ModuleID;

                // Applies the same product-based flag rules as the other overload.
                if (!_utils.QuasaLin.MultiAgencyIsActivated())
                {
                    if (_utils.QuasaLin.MpsInstalled || _utils.QuasaLin.RmsInstalled)
                    {
                        localModel.UsePoliceConfig = true;
                    }

                    if (_utils.QuasaLin.FmsInstalled || _utils.QuasaLin.FireSys)
                    {
                        localModel.UseFireConfig = true;
                    }

                    if (_utils.QuasaLin.EmsInstalled)
                    {
                        localModel.UseEMSConfig = true;
                    }

                }




            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TLA.TraceWriteEventArgs("TellusConnectorConfigService", "LoadRecord - Exception", ex.ToString(), TraceLevel.Error));
            }

            return localModel;
        }
        #endregion - /Load Record-
    }
}
