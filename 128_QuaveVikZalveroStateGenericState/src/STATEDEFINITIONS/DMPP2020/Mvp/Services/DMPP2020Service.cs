/*
 * Maps the DMPP2020 model to and from a stored settings record that it reads and writes through
 * Utils, with "DMP20" as the first argument. SaveRecord copies each model property into a
 * SettingsCPIAString, turning null or empty text into an empty string and forcing the five Y/N
 * properties to "Y" or "N", then saves its tRecBuffer. LoadRecord reads the buffer back into
 * tRecBuffer and, when it holds more than whitespace, fills a new model with trimmed field values.
 * Both methods catch their own exceptions and post them as error traces on the event board.
 */
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;

using Convert = System.Convert;
using String = System.String;

using EventArgs = System.EventArgs;
using Exception = System.Exception;

//Used only for trace and error handling source

using ZalveroStatesLibraryEventArgs = QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;

using WeakEvents = QuaveVik.Zalvero.State.Generic.WeakEvents;

using ZalveroStatesLibraryModels = QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Mvp.Models;
using ZalveroStatesLibraryServices = QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Mvp.Services.Interfaces;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Mvp.Services
{
    public class DMPP2020Service : ZalveroStatesLibraryServices.IDMPP2020Service, WeakEvents.Interfaces.IEventBoardSubscriber
    {
        #region Private Fields
        private WeakEvents.EventBoard _eventBoard;
        private bool _traceOn;
        #endregion

        #region Public Properties
        /// <summary>
        /// Exposed so that the presenter can hand this same Utils to the session manager.
        /// </summary>
        public Utils Utils
        {
            get;
            set;
        }
        #endregion

        #region Class Initialization
        public DMPP2020Service(Utils utils, WeakEvents.EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            Utils = utils;
        }
        #endregion

        #region Event Handlers
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is ZalveroStatesLibraryEventArgs.TraceOnEventArgs)
            {
                OnTraceOn(sender, (ZalveroStatesLibraryEventArgs.TraceOnEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, ZalveroStatesLibraryEventArgs.TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion

        #region Public Methods
        #region Save Methods
        /// <summary>
        /// Returns true once the buffer has been passed to SaveSetting, and false if anything in
        /// the try throws, including a null model.
        /// </summary>
        public bool SaveRecord(ZalveroStatesLibraryModels.DMPP2020Model configurationModel)
        {
            bool result = true;

            SettingsCPIAString obSettings = null;

            try
            {
                obSettings = new SettingsCPIAString();

                // Null becomes empty here and for the other text fields, so the settings object
                // never receives null for them.
                obSettings.NextCorrelationId = !String.IsNullOrEmpty(configurationModel.NextCorrelationID) ? configurationModel.NextCorrelationID : String.Empty;
                obSettings.RemoteIp = !String.IsNullOrEmpty(configurationModel.RemoteIP) ? configurationModel.RemoteIP : String.Empty;
                obSettings.RemotePort = !String.IsNullOrEmpty(configurationModel.RemotePort) ? configurationModel.RemotePort : String.Empty;
                obSettings.YearsQueryStored = !String.IsNullOrEmpty(configurationModel.YearsQueryStored) ? configurationModel.YearsQueryStored : String.Empty;
                obSettings.LocalPort = !String.IsNullOrEmpty(configurationModel.LocalPort) ? configurationModel.LocalPort : String.Empty;
                obSettings.DeviceId = !String.IsNullOrEmpty(configurationModel.DeviceID) ? configurationModel.DeviceID : String.Empty;
                obSettings.DelayTime = !String.IsNullOrEmpty(configurationModel.DelayTime) ? configurationModel.DelayTime : String.Empty;

                // Only an exact, case-sensitive "Y" stays "Y"; "y", "Yes", "N" and empty all
                // become "N". The same rule applies to the four other Y/N fields below.
                if (!String.IsNullOrEmpty(configurationModel.RequestAck))
                {
                    obSettings.RequestAck = (configurationModel.RequestAck == "Y" ? "Y" : "N");
                }
                else
                {
                    obSettings.RequestAck = "N";
                }

                if (!String.IsNullOrEmpty(configurationModel.ActivateQueue))
                {
                    obSettings.ActivateQueue = (configurationModel.ActivateQueue == "Y" ? "Y" : "N");
                }
                else
                {
                    obSettings.ActivateQueue = "N";
                }

                obSettings.ProtocolType = !String.IsNullOrEmpty(configurationModel.ProtocolType) ? configurationModel.ProtocolType : String.Empty;

                if (!String.IsNullOrEmpty(configurationModel.AutoDriverLookup))
                {
                    obSettings.AutoDriverLookup = (configurationModel.AutoDriverLookup == "Y" ? "Y" : "N");
                }
                else
                {
                    obSettings.AutoDriverLookup = "N";
                }

                obSettings.TDAC = !String.IsNullOrEmpty(configurationModel.TDAC) ? configurationModel.TDAC : String.Empty;

                if (!String.IsNullOrEmpty(configurationModel.AutoImageLookup))
                {
                    obSettings.AutoImageLookup = (configurationModel.AutoImageLookup == "Y" ? "Y" : "N");
                }
                else
                {
                    obSettings.AutoImageLookup = "N";
                }

                if (!String.IsNullOrEmpty(configurationModel.RelatedSearchHit))
                {
                    obSettings.RelatedSearchHit = (configurationModel.RelatedSearchHit == "Y" ? "Y" : "N");
                }
                else
                {
                    obSettings.RelatedSearchHit = "N";
                }

                obSettings.ExtendedDoBSearch = !String.IsNullOrEmpty(configurationModel.ExtendedDoBSearch) ? configurationModel.ExtendedDoBSearch : String.Empty;

                // Apart from the buffer, every argument is fixed and matches the ones LoadRecord
                // reads with, so each save replaces the record that LoadRecord returns.
                Utils.SaveSetting("DMP20", obSettings.tRecBuffer, "", "DEFAULT", "", true, Convert.ToString(1));
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new ZalveroStatesLibraryEventArgs.TraceWriteEventArgs("DMPP2020Service", "SaveRecord - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                // Failures are traced rather than thrown, and the presenter's callers ignore this
                // result.
                result = false;

            }
            finally
            {
                if (obSettings != null)
                {
                    obSettings = null;
                }
            }
            return result;
        }
        #endregion

        #region Load Methods
        /// <summary>
        /// Always returns a model and never null; the properties stay null when the stored buffer
        /// is blank or when the read fails before filling them.
        /// </summary>
        public ZalveroStatesLibraryModels.DMPP2020Model LoadRecord()
        {
            SettingsCPIAString obSettings = new SettingsCPIAString();
            // Nothing is subscribed to this fresh model yet, so its setters raise no handlers
            // while it is being filled.
            ZalveroStatesLibraryModels.DMPP2020Model configurationModel = new ZalveroStatesLibraryModels.DMPP2020Model();

            try
            {
                obSettings.tRecBuffer = Utils.GetSetting("DMP20", "", "DEFAULT", "", Convert.ToString(1), true);

                // A buffer of only whitespace counts as no stored record and leaves every property
                // null.
                if (!String.IsNullOrEmpty(obSettings.tRecBuffer.Trim()))
                {
                    // Each field is trimmed, so a stored " 5000 " loads as "5000".
                    configurationModel.NextCorrelationID = obSettings.NextCorrelationId.Trim();
                    configurationModel.RemoteIP = obSettings.RemoteIp.Trim();
                    configurationModel.RemotePort =  obSettings.RemotePort.Trim();
                    configurationModel.YearsQueryStored = obSettings.YearsQueryStored.Trim();
                    configurationModel.LocalPort = obSettings.LocalPort.Trim();
                    configurationModel.DeviceID = obSettings.DeviceId.Trim();
                    configurationModel.DelayTime = obSettings.DelayTime.Trim();
                    // Y/N fields are trimmed and normalised as in SaveRecord, so a stored "y"
                    // loads as "N".
                    configurationModel.RequestAck = (obSettings.RequestAck.Trim() == "Y" ? "Y" : "N");
                    configurationModel.ActivateQueue = (obSettings.ActivateQueue.Trim() == "Y" ? "Y" : "N");
                    configurationModel.ProtocolType = obSettings.ProtocolType.Trim();
                    configurationModel.AutoDriverLookup = (obSettings.AutoDriverLookup.Trim() == "Y" ? "Y" : "N");
                    configurationModel.TDAC = obSettings.TDAC.Trim();
                    configurationModel.AutoImageLookup = (obSettings.AutoImageLookup.Trim() == "Y" ? "Y" : "N");
                    configurationModel.RelatedSearchHit = (obSettings.RelatedSearchHit.Trim() == "Y" ? "Y" : "N");
                    configurationModel.ExtendedDoBSearch = obSettings.ExtendedDoBSearch.Trim();
                }
            }
            catch (Exception ex)
            {
                // The exception is traced, and the partly filled model is still returned.
                _eventBoard.PostEvent(this, new ZalveroStatesLibraryEventArgs.TraceWriteEventArgs("DMPP2020Service", "LoadRecord - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            finally
            {
                if (obSettings != null)
                {
                    obSettings = null;
                }
            }
            return configurationModel;
        }
        #endregion
        #endregion
    }
}
