/*
 * Loads, saves and deletes the certificate renewal record stored under the FORenewCer setting for
 * module "MPS", keyed by module ID and message server ID with an empty agency ID. It also reads
 * the validity dates of the certificate named in the FOConnect connector record, using the file
 * name and password stored there. The record methods follow the connector service: a new model
 * gets the raw setting string in its buffer, and the IDs are copied as each overload shows. Every
 * method posts its exceptions to the event board and returns false, a partly built model or empty
 * values instead of throwing.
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
    public class FieldOpsRenewCertConfigService : Interfaces.IFieldOpsRenewCertConfigService, IEventBoardSubscriber
    {
        #region Properties

        private ZalveroSettings _zalveroSettings;
        private EventBoard _eventBoard;
        private bool _traceOn;
        private CommonUtils.COMMON.Utils _utils;
        /// <summary>
        /// Key of this service's own renewal record, used by save, delete and both loads.
        /// </summary>
        private string settingIDforRenewCert = "FORenewCer";
        /// <summary>
        /// Key of the connector record, read only to find the certificate file and password; it is
        /// the same FOConnect key the connector service saves under.
        /// </summary>
        private string settingIDforConnect = "FOConnect";

        #endregion Properties

        #region Constructors

        public FieldOpsRenewCertConfigService(CommonUtils.COMMON.Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            _zalveroSettings = new ZalveroSettings(_eventBoard, _utils.QuasaLin.StartingPath);
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Called for every event posted to the board; only TraceOnEventArgs are handled.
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
        /// Writes the renewal buffer with an empty agency ID; module and message server IDs are
        /// trimmed, and a null one throws an exception that is caught and returned as false.
        /// </summary>
        public bool SaveRecord(MVP.Models.ZALVERO.FieldOpsRenewCertConfigModel fieldOpsRenewCertConfigModel)
        {
            bool success = false;
            try
            {
                success = _zalveroSettings.SaveSetting(settingIDforRenewCert, fieldOpsRenewCertConfigModel.FieldOpsRenewCertConfig.tRecBuffer, "MPS",
                    fieldOpsRenewCertConfigModel.ModuleID.Trim(), "", true, fieldOpsRenewCertConfigModel.MessageServerID.Trim());
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("FieldOpsRenewCertConfigService", "SaveRecord - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Removes the renewal record for the module and message server IDs as passed; the starting
        /// true is replaced by the call's result, or by false on an exception.
        /// </summary>
        public bool DeleteRecord(MVP.Models.ZALVERO.FieldOpsRenewCertConfigModel fieldOpsRenewCertConfigModel)
        {
            bool success = true;
            try
            {
                success = _zalveroSettings.DeleteSetting(settingIDforRenewCert, fieldOpsRenewCertConfigModel.FieldOpsRenewCertConfig.tRecBuffer, "MPS",
                    fieldOpsRenewCertConfigModel.ModuleID, "", true, fieldOpsRenewCertConfigModel.MessageServerID);
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("FieldOpsRenewCertConfigService", "DeleteRecord - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                success = false;
            }
            return success;
        }

        /// <summary>
        /// MessageServerID and ModuleID are set on the model only when a non-empty record is found;
        /// this service adds no agency list or product flags.
        /// </summary>
        public MVP.Models.ZALVERO.FieldOpsRenewCertConfigModel LoadRecord(string messageServerID, string moduleID)
        {
            MVP.Models.ZALVERO.FieldOpsRenewCertConfigModel fieldOpsRenewCertConfigModel = null;
            try
            {
                fieldOpsRenewCertConfigModel = new MVP.Models.ZALVERO.FieldOpsRenewCertConfigModel();
                fieldOpsRenewCertConfigModel.FieldOpsRenewCertConfig = new FieldOpsRenewCertConfigString();

                string config = _zalveroSettings.GetSetting(settingIDforRenewCert, "MPS", moduleID, "", messageServerID, true);
                if (!string.IsNullOrEmpty(config))
                {
                    fieldOpsRenewCertConfigModel.FieldOpsRenewCertConfig.tRecBuffer = config;
                    fieldOpsRenewCertConfigModel.MessageServerID = messageServerID;
                    fieldOpsRenewCertConfigModel.ModuleID = moduleID;
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("FieldOpsRenewCertConfigService", "LoadRecord - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return fieldOpsRenewCertConfigModel;
        }

        /// <summary>
        /// Always copies the incoming message server and module IDs onto the result, whether or not
        /// a stored record exists.
        /// </summary>
        public MVP.Models.ZALVERO.FieldOpsRenewCertConfigModel LoadRecord(MVP.Models.ZALVERO.FieldOpsRenewCertConfigModel fieldOpsRenewCertConfigModel)
        {
            MVP.Models.ZALVERO.FieldOpsRenewCertConfigModel returnedFieldOpsRenewCertConfigModel = null;
            try
            {
                returnedFieldOpsRenewCertConfigModel = new MVP.Models.ZALVERO.FieldOpsRenewCertConfigModel();
                returnedFieldOpsRenewCertConfigModel.FieldOpsRenewCertConfig = new FieldOpsRenewCertConfigString();
                string config = _zalveroSettings.GetSetting(settingIDforRenewCert, "MPS", fieldOpsRenewCertConfigModel.ModuleID,
                    "", fieldOpsRenewCertConfigModel.MessageServerID, true);
                if (!string.IsNullOrEmpty(config))
                {
                    returnedFieldOpsRenewCertConfigModel.FieldOpsRenewCertConfig.tRecBuffer = config;
                }
                returnedFieldOpsRenewCertConfigModel.MessageServerID = fieldOpsRenewCertConfigModel.MessageServerID;
                returnedFieldOpsRenewCertConfigModel.ModuleID = fieldOpsRenewCertConfigModel.ModuleID;
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("FieldOpsRenewCertConfigService", "LoadRecord - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return returnedFieldOpsRenewCertConfigModel;
        }

        (string thumbprintView, string certificateViewBlob, DateTimeOffset? validFrom, DateTimeOffset? validTo) Interfaces.IFieldOpsRenewCertConfigService.GetCertificateInfo(string messageServerID, string moduleID)
        {
            // Explicit interface implementation, so callers reach it only through
            // IFieldOpsRenewCertConfigService; it opens the certificate at CertName with
            // CertPassword and returns NotBefore as validFrom and NotAfter as validTo.
            try
            {
                string config = _zalveroSettings.GetSetting(settingIDforConnect, "MPS", moduleID, "", messageServerID, true);
                FieldOpsConnConfigString fieldOpsConfigModel = new FieldOpsConnConfigString();
                // A missing or blank connector record skips the certificate entirely and yields
                // empty strings with null dates; this check uses IsNullOrWhiteSpace, unlike the
                // IsNullOrEmpty checks in the loads.
                if (!string.IsNullOrWhiteSpace(config))
                {
                    fieldOpsConfigModel.tRecBuffer = config;
                    string certNameString = fieldOpsConfigModel.CertName.Trim();
                    string certPassword = fieldOpsConfigModel.CertPassword.Trim();
                    //connect to the certificate here based on the certificate position
                    System.Security.Cryptography.X509Certificates.X509Certificate2 gcert = new System.Security.Cryptography.X509Certificates.X509Certificate2(certNameString, certPassword, System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.Exportable);
                    // NotAfter and NotBefore are DateTime values in local time and convert
                    // implicitly to DateTimeOffset with the local offset.
                    DateTimeOffset certNotAfter = gcert.NotAfter;
                    DateTimeOffset certNotBefore = gcert.NotBefore;
                    return (certNameString, certPassword, certNotBefore, certNotAfter);
                }
                return (String.Empty, String.Empty, null, null);
            }
            catch (Exception e)
            {
                // A missing file, a wrong password or an unreadable certificate throws from the
                // X509Certificate2 constructor; the exception is traced and the same empty result
                // is returned.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("FieldOpsRenewCertConfigService", "GetCertificateInfo - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return (String.Empty, String.Empty, null, null);
        }

        #endregion Public Methods
    }
}
