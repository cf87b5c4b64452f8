/*
 * Saves and loads host start-up settings through a SettingsManager built from the utils' QuasaLin
 * object. SaveRecord maps a HostModel onto a SettingsStSetupString record, filling empty fields
 * with defaults, and writes the record's buffer under the fixed FPSETUP setting. LoadRecord reads
 * a setting by ID, loads it into such a record and copies the record's fields into a new
 * HostModel. Both methods catch exceptions, post them to the event board as error traces, and
 * report failure through their return value: false from SaveRecord, null from LoadRecord.
 */
using System;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mps.Interfaces.Business.Interface.Definition;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.Host;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Services.Host.Interfaces;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using System.Diagnostics;
using QuaveVik.Zalvero.Common.Enumerations;
using COMMON = QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using TWB = QuaveVik.Zalvero.Mps.Interfaces.Host;
using TLA = QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Mps.Interfaces.Business.Impl.PersistObj;
using QuaveVik.Zalvero.Common.Misc;
using System.Security.Cryptography;
using QuaveVik.Zalvero.Common.Persist;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Services.Host
{
    public class HostService : IHostService, IEventBoardSubscriber
    {
        #region - Fields -

        private SettingsManager _zalveroSettings;
        private EventBoard _eventBoard;
        private bool _traceOn;
        private COMMON.Utils _utils;
        #endregion - /Fields -

        #region - Constructor -

        public HostService (COMMON.Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _utils = utils;
            // Both record methods read and write through this one manager, which is created once
            // per service instance.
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

        /// <summary>
        /// Returns true unless an exception is thrown while building or writing the record.
        /// </summary>
        public bool SaveRecord(HostModel hostModel)
        {
            bool wasSuccessful = true;

            SettingsStSetupString FPSetup = new SettingsStSetupString();
            try
            {
                // AutoStart and Tracing fall back to "N" when null or empty, and the other fields
                // fall back to an empty string. For example, a null AutoStart is written as "N",
                // while a ClientType of "X" is written as "X".
                FPSetup.AutoStart = string.IsNullOrEmpty(hostModel.AutoStart) ? "N" : hostModel.AutoStart;
                FPSetup.ClientFormat = string.IsNullOrEmpty(hostModel.ClientFormat) ? string.Empty : hostModel.ClientFormat;
                FPSetup.ClientType = string.IsNullOrEmpty(hostModel.ClientType) ? string.Empty : hostModel.ClientType;
                FPSetup.ClientVersion = string.IsNullOrEmpty(hostModel.ClientVersion) ? string.Empty : hostModel.ClientVersion;
                FPSetup.StateProtocol = string.IsNullOrEmpty(hostModel.StateProtocol) ? string.Empty : hostModel.StateProtocol;
                FPSetup.StateVersion = string.IsNullOrEmpty(hostModel.StateVersion) ? string.Empty : hostModel.StateVersion;
                FPSetup.Tracing = string.IsNullOrEmpty(hostModel.Tracing) ? "N" : hostModel.Tracing;

                // Saved under the fixed ID "FPSETUP", so reading it back means calling LoadRecord
                // with "FPSETUP". LoadRecord passes the same "", "DEFAULT", "" and "1" arguments.
                _zalveroSettings.SaveSetting("FPSETUP", FPSetup.tRecBuffer, "", "DEFAULT", "", true, Convert.ToString(1));
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TLA.TraceWriteEventArgs("HostService", "SaveRecord - Exception", ex.ToString(), TraceLevel.Error));
                wasSuccessful = false;
            }

            finally
            {
                FPSetup = null;
            }
            return wasSuccessful;
        }

        #endregion - /Save Record-

        #region - Load Record-
        /// <summary>
        /// Returns null both when no setting is stored and when reading fails, so callers cannot
        /// tell the two cases apart.
        /// </summary>
        public HostModel LoadRecord(string settingID)
        {
            SettingsStSetupString FPSetup = new SettingsStSetupString();
            HostModel hostModel = null;
            try
            {
                // The literal arguments match those SaveRecord writes with.
                string recBuf = _zalveroSettings.GetSetting(settingID, "", "DEFAULT", "", Convert.ToString(1), true);

                if (!string.IsNullOrEmpty(recBuf))
                {
                    // The buffer is set first, and only then are the typed fields below read from
                    // the record.
                    FPSetup.tRecBuffer = recBuf;
                    hostModel = new HostModel();

                    hostModel.AutoStart = FPSetup.AutoStart;
                    hostModel.ClientFormat = FPSetup.ClientFormat;
                    hostModel.ClientType = FPSetup.ClientType;
                    hostModel.ClientVersion = FPSetup.ClientVersion;
                    hostModel.StateProtocol = FPSetup.StateProtocol;
                    hostModel.StateVersion = FPSetup.StateVersion;
                    hostModel.Tracing = FPSetup.Tracing;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TLA.TraceWriteEventArgs("HostService", "LoadRecord - Exception", ex.ToString(), TraceLevel.Error));
            }

            finally
            {
                if (FPSetup != null)
                {
                    FPSetup = null;
                }
            }

            return hostModel;
        }

        #endregion - /Load Record-
    }
}
