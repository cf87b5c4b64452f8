/*
 * Reads and writes one host setup record through a settings object built from the starting path
 * exposed by Utils.QuasaLin. SaveRecord maps a HostModel's fields into a SettingsStSetupString,
 * filling in defaults for empty fields, and stores its record buffer under the fixed key
 * "MBSETUP". LoadRecord reads that same key and copies the fields back when something is stored.
 * Both methods trace exceptions on the event board instead of throwing: SaveRecord returns false,
 * and LoadRecord returns an unfilled model.
 */
using System;
using System.Diagnostics;

using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.DataAccess.COMMON;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.SERVICES.HOST.INTERFACES;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.MODELS.HOST;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.SERVICES.HOST
{
    public class HostService : IHostService, IEventBoardSubscriber
    {
        /// <summary>
        /// Created once in the constructor; both methods go through it with the same fixed key and
        /// arguments.
        /// </summary>
        private ZalveroSettings _zalveroSettings;
        private EventBoard _eventBoard;
        private bool _traceOn;
        private Utils _utils;

        /// <summary>
        /// utils must already expose QuasaLin.StartingPath, since the settings object is built from
        /// it here.
        /// </summary>
        public HostService(Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            _zalveroSettings = new ZalveroSettings(_eventBoard, _utils.QuasaLin.StartingPath);
        }

        /// <summary>
        /// Only TraceOnEventArgs changes state; other board events are ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Returns false only when an exception is caught; SaveSetting's own result is not
        /// examined.
        /// </summary>
        public bool SaveRecord(HostModel hostModel)
        {
            bool result = true;
            SettingsStSetupString setupString = new SettingsStSetupString();

            try
            {
                // Null or empty AutoStart and Tracing become "N", and the other fields become
                // empty strings, so no null is written into the setup string.
                setupString.AutoStart = string.IsNullOrEmpty(hostModel.AutoStart) ? "N" : hostModel.AutoStart;
                setupString.ClientFormat = string.IsNullOrEmpty(hostModel.ClientFormat) ? string.Empty : hostModel.ClientFormat;
                setupString.ClientType = string.IsNullOrEmpty(hostModel.ClientType) ? string.Empty : hostModel.ClientType;
                setupString.ClientVersion = string.IsNullOrEmpty(hostModel.ClientVersion) ? string.Empty : hostModel.ClientVersion;
                setupString.StateProtocol = string.IsNullOrEmpty(hostModel.StateProtocol) ? string.Empty : hostModel.StateProtocol;
                setupString.StateVersion = string.IsNullOrEmpty(hostModel.StateVersion) ? string.Empty : hostModel.StateVersion;
                setupString.Tracing = string.IsNullOrEmpty(hostModel.Tracing) ? "N" : hostModel.Tracing;

                // These arguments pair with LoadRecord's GetSetting call (key "MBSETUP",
                // "DEFAULT", "1", true) in a different order; changing one side requires matching
                // the other or the record will not be found.
                _zalveroSettings.SaveSetting("MBSETUP", setupString.tRecBuffer, "", "DEFAULT", "", true, Convert.ToString(1));
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostService", "SaveRecord - Exception", ex.ToString(), TraceLevel.Error));
                result = false;
            }
            finally
            {
                setupString = null;
            }
            return result;
        }

        /// <summary>
        /// settingID is not used, because the key is fixed. The caller always gets a new HostModel,
        /// left with its initial values when nothing is stored or the read throws.
        /// </summary>
        public HostModel LoadRecord(string settingID)
        {
            SettingsStSetupString setupString = new SettingsStSetupString();
            HostModel result = new HostModel();
            try
            {
                // Assigning the buffer is what makes the setup string's field properties return
                // the stored values read below.
                setupString.tRecBuffer = _zalveroSettings.GetSetting("MBSETUP", "", "DEFAULT", "", Convert.ToString(1), true);

                // An empty buffer means no record was stored, so no fields are copied.
                if (!string.IsNullOrEmpty(setupString.tRecBuffer))
                {
                    result.AutoStart = setupString.AutoStart;
                    result.ClientFormat = setupString.ClientFormat;
                    result.ClientType = setupString.ClientType;
                    result.ClientVersion = setupString.ClientVersion;
                    result.StateProtocol = setupString.StateProtocol;
                    result.StateVersion = setupString.StateVersion;
                    result.Tracing = setupString.Tracing;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostService", "LoadRecord - Exception", ex.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (setupString != null)
                {
                    setupString = null;
                }
            }
            return result;
        }
    }
}
