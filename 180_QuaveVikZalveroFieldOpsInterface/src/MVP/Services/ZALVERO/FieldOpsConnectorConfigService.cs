/*
 * Loads, saves and deletes the connector record stored under the FOConnect setting for module
 * "MPS", keyed by module ID and message server ID with an empty agency ID. The agency and
 * certificate services read this same record to list the police, fire and EMS agency IDs and to
 * find the certificate, so its key parts must stay in step with theirs. Both loads return a new
 * model holding the raw setting string in its connector buffer and, when multi-agency mode is off,
 * set the police, fire and EMS flags from which products are installed. Errors are posted to the
 * event board as error traces; save and delete then return false and the loads return whatever
 * model was built.
 */
using System;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.DataAccess.COMMON;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using CommonUtils = QuaveVik.Zalvero.State.Generic.CommonUtils;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.ZALVERO
{
    public class FieldOpsConnectorConfigService : Interfaces.IFieldOpsConnectorConfigService, IEventBoardSubscriber
    {
        #region Properties

        private ZalveroSettings _zalveroSettings;
        private EventBoard _eventBoard;
        private bool _traceOn;
        private CommonUtils.COMMON.Utils _utils;
        /// <summary>
        /// Key of the connector record; the agency and certificate services read the same FOConnect
        /// key, so a change here breaks their lookups.
        /// </summary>
        private string settingID = "FOConnect";

        #endregion Properties

        #region Constructors

        public FieldOpsConnectorConfigService(CommonUtils.COMMON.Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            _zalveroSettings = new ZalveroSettings(_eventBoard, _utils.QuasaLin.StartingPath);
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Called for every event posted to the board; only TraceOnEventArgs change state, all
        /// others are ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, e as TraceOnEventArgs);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Writes the connector buffer with an empty agency ID; module and message server IDs are
        /// trimmed, and a null one throws an exception that is caught and returned as false.
        /// </summary>
        public bool SaveRecord(MVP.Models.ZALVERO.FieldOpsConnectorConfigModel fieldOpsConnectorConfigModel)
        {
            bool success = false;
            try
            {
                success = _zalveroSettings.SaveSetting(settingID, fieldOpsConnectorConfigModel.FieldOpsConnectorConfig.tRecBuffer, "MPS",
                    fieldOpsConnectorConfigModel.ModuleID.Trim(), "", true, fieldOpsConnectorConfigModel.MessageServerID.Trim());
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("FieldOpsConfigService", "SaveRecord - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Removes the connector record for the module and message server IDs as passed, with an
        /// empty agency ID; the starting true is replaced by the call's result, or by false on an
        /// exception.
        /// </summary>
        public bool DeleteRecord(MVP.Models.ZALVERO.FieldOpsConnectorConfigModel fieldOpsConnectorConfigModel)
        {
            bool success = true;
            try
            {
                success = _zalveroSettings.DeleteSetting(settingID, fieldOpsConnectorConfigModel.FieldOpsConnectorConfig.tRecBuffer, "MPS",
                    fieldOpsConnectorConfigModel.ModuleID, "", true, fieldOpsConnectorConfigModel.MessageServerID);
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("FieldOpsConfigService", "DeleteRecord - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Reads the connector record; MessageServerID and ModuleID are set on the model only when
        /// a non-empty record is found.
        /// </summary>
        public MVP.Models.ZALVERO.FieldOpsConnectorConfigModel LoadRecord(string messageServerID, string moduleID)
        {
            MVP.Models.ZALVERO.FieldOpsConnectorConfigModel fieldOpsConnectorConfigModel = null;
            try
            {
                fieldOpsConnectorConfigModel = new MVP.Models.ZALVERO.FieldOpsConnectorConfigModel();
                fieldOpsConnectorConfigModel.FieldOpsConnectorConfig = new FieldOpsConnConfigString();

                string config = _zalveroSettings.GetSetting(settingID, "MPS", moduleID, "", messageServerID, true);
                if (!string.IsNullOrEmpty(config))
                {
                    fieldOpsConnectorConfigModel.FieldOpsConnectorConfig.tRecBuffer = config;
                    fieldOpsConnectorConfigModel.MessageServerID = messageServerID;
                    fieldOpsConnectorConfigModel.ModuleID = moduleID;
                }
                // The product flags are set only in single-agency mode and only ever to true:
                // police when MpsInstalled or RmsInstalled, fire when FmsInstalled or FireSys, EMS
                // when EmsInstalled; in multi-agency mode they keep whatever a new model starts
                // with.
                if (!_utils.QuasaLin.MultiAgencyIsActivated())
                {
                    if (_utils.QuasaLin.MpsInstalled || _utils.QuasaLin.RmsInstalled)
                    {
                        fieldOpsConnectorConfigModel.UsePoliceConfig = true;
                    }
                    if (_utils.QuasaLin.FmsInstalled || _utils.QuasaLin.FireSys)
                    {
                        fieldOpsConnectorConfigModel.UseFireConfig = true;
                    }
                    if (_utils.QuasaLin.EmsInstalled)
                    {
                        fieldOpsConnectorConfigModel.UseEMSConfig = true;
                    }
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("FieldOpsConfigService", "LoadRecord - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return fieldOpsConnectorConfigModel;
        }

        /// <summary>
        /// Reloads for the message server and module in the incoming model and always copies those
        /// two IDs onto the result; when a record is found, its stored buffer replaces any agency
        /// IDs the caller had entered.
        /// </summary>
        public MVP.Models.ZALVERO.FieldOpsConnectorConfigModel LoadRecord(MVP.Models.ZALVERO.FieldOpsConnectorConfigModel fieldOpsConnectorConfigModel)
        {
            MVP.Models.ZALVERO.FieldOpsConnectorConfigModel returnedFieldOpsConnectorConfigModel = null;
            try
            {
                returnedFieldOpsConnectorConfigModel = new MVP.Models.ZALVERO.FieldOpsConnectorConfigModel();
                returnedFieldOpsConnectorConfigModel.FieldOpsConnectorConfig = new FieldOpsConnConfigString();

                string config = _zalveroSettings.GetSetting(settingID, "MPS", fieldOpsConnectorConfigModel.ModuleID,
                    "", fieldOpsConnectorConfigModel.MessageServerID, true);
                if (!string.IsNullOrEmpty(config))
                {
                    returnedFieldOpsConnectorConfigModel.FieldOpsConnectorConfig.tRecBuffer = config;
                }
                else
                {
                    // failure loading settings means that it is probably the first time in to the I/F config utility and
                    // no configuration has saved take care of all agencies name here so that window action change will preserve the inital ids
                    returnedFieldOpsConnectorConfigModel.FieldOpsConnectorConfig.PoliceAgencyID = fieldOpsConnectorConfigModel.FieldOpsConnectorConfig.PoliceAgencyID;
                    returnedFieldOpsConnectorConfigModel.FieldOpsConnectorConfig.FireAgencyID = fieldOpsConnectorConfigModel.FieldOpsConnectorConfig.FireAgencyID;
                    returnedFieldOpsConnectorConfigModel.FieldOpsConnectorConfig.EMSAgencyID = fieldOpsConnectorConfigModel.FieldOpsConnectorConfig.EMSAgencyID;
                }
                returnedFieldOpsConnectorConfigModel.MessageServerID = fieldOpsConnectorConfigModel.MessageServerID;
                returnedFieldOpsConnectorConfigModel.ModuleID = fieldOpsConnectorConfigModel.ModuleID;

                // Same product flag rules as the other overload, applied to the returned model.
                if (!_utils.QuasaLin.MultiAgencyIsActivated())
                {
                    if (_utils.QuasaLin.MpsInstalled || _utils.QuasaLin.RmsInstalled)
                    {
                        returnedFieldOpsConnectorConfigModel.UsePoliceConfig = true;
                    }
                    if (_utils.QuasaLin.FmsInstalled || _utils.QuasaLin.FireSys)
                    {
                        returnedFieldOpsConnectorConfigModel.UseFireConfig = true;
                    }
                    if (_utils.QuasaLin.EmsInstalled)
                    {
                        returnedFieldOpsConnectorConfigModel.UseEMSConfig = true;
                    }
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("FieldOpsConfigService", "LoadRecord - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return returnedFieldOpsConnectorConfigModel;
        }

        #endregion Public Methods
    }
}
