/*
 * Moves GALROTIX settings between a GALROTIXModel and a SettingsGALROTIXString, whose tRecBuffer
 * text is what Utils stores and returns. SaveRecord copies each model field into the record,
 * turning null into empty text and the two lookup flags into "Y" or "N", then writes the buffer.
 * LoadRecord reads the buffer back into a new record and copies trimmed fields into a fresh model.
 * The same normalisation is applied to the flags on the way in. The service also subscribes to the
 * event board only to track the trace-on flag.
 */
namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Mvp.Services
{
    using System;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
    using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Mvp.Models;
    using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Mvp.Services.Interfaces;
    using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
    using QuaveVik.Zalvero.State.Generic.WeakEvents;
    using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

    /// <summary>
    /// Reads and writes the GALROTIX settings as one stored record under the "NYSP" key, section
    /// "DEFAULT". Failures are reported as trace events instead of being thrown.
    /// </summary>
    public class GALROTIXService : INYSPINService, IEventBoardSubscriber
    {
        #region Declaration Section

        /// <summary>
        ///     Alert event board protocol.
        /// </summary>
        private readonly EventBoard _eventBoard;

        /// <summary>
        ///     Trace on flag.
        /// </summary>
        private bool _traceOn;

        /// <summary>
        /// Can be replaced through the Utils property; each save or load uses whichever instance is
        /// current at the time of the call.
        /// </summary>
        private Utils _utils;

        /// <summary>
        ///     The active COMMON.Utils reference.
        /// </summary>
        public Utils Utils
        {
            get { return _utils; }
            set { _utils = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        ///     Initializes new instance of the <see cref="GALROTIXService" />
        ///     class.
        /// </summary>
        /// <param name="eventBoard">
        ///     Application event board.
        /// </param>
        public GALROTIXService(Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // Subscribing here is what lets EventBoard_EventPosted receive trace-on events.
            _eventBoard.AddSubscriber(this);

            _utils = utils;
        }

        #endregion

        #region Public Methods

        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        /// <summary>
        /// Returns false only when an exception is caught. Otherwise it returns true after handing
        /// the buffer to Utils.
        /// </summary>
        public bool SaveRecord(GALROTIXModel configurationModel)
        {
            var result = true;
            SettingsGALROTIXString galrotixSettings = null;

            try
            {
                // Null or empty model fields become string.Empty, so no record field is ever set
                // to null from here.
                galrotixSettings = new SettingsGALROTIXString
                {
                    NYRegistrationDomainWSServiceURL = string.IsNullOrEmpty(configurationModel.NYRegistrationDomainWSServiceURL) ? string.Empty : configurationModel.NYRegistrationDomainWSServiceURL,
                    NYPersonDomainWSServiceURL = string.IsNullOrEmpty(configurationModel.NYPersonDomainWSServiceURL) ? string.Empty : configurationModel.NYPersonDomainWSServiceURL,
                    NYPropertyDomainWSServiceURL = string.IsNullOrEmpty(configurationModel.NYPropertyDomainWSServiceURL) ? string.Empty : configurationModel.NYPropertyDomainWSServiceURL,
                    NYMiscellaneousDomainWSServiceURL = string.IsNullOrEmpty(configurationModel.NYMiscellaneousDomainWSServiceURL) ? string.Empty : configurationModel.NYMiscellaneousDomainWSServiceURL,
                    NYResponseWSServiceURL = string.IsNullOrEmpty(configurationModel.NYResponseWSServiceURL) ? string.Empty : configurationModel.NYResponseWSServiceURL,
                    NetworkCredentialName = string.IsNullOrEmpty(configurationModel.NetworkCredentialName) ? string.Empty : configurationModel.NetworkCredentialName,
                    NetworkCredentialPassword = string.IsNullOrEmpty(configurationModel.NetworkCredentialPassword) ? string.Empty : configurationModel.NetworkCredentialPassword,
                    CertificateID = string.IsNullOrEmpty(configurationModel.CertificateID) ? string.Empty : configurationModel.CertificateID,
                    NextCorrelationId = string.IsNullOrEmpty(configurationModel.NextCorrelationID) ? string.Empty : configurationModel.NextCorrelationID,
                    DelayTime = string.IsNullOrEmpty(configurationModel.DelayTime) ? string.Empty : configurationModel.DelayTime
                };

                // Only an exact, case-sensitive "Y" is kept. For example, "y", "yes" or "1" are
                // all stored as "N", and a missing value is also stored as "N".
                if (!string.IsNullOrEmpty(configurationModel.AutoDriverLookup))
                {
                    galrotixSettings.AutoDriverLookup = configurationModel.AutoDriverLookup == "Y" ? "Y" : "N";
                }
                else
                {
                    galrotixSettings.AutoDriverLookup = "N";
                }

                if (!string.IsNullOrEmpty(configurationModel.AutoImageLookup))
                {
                    galrotixSettings.AutoImageLookup = configurationModel.AutoImageLookup == "Y" ? "Y" : "N";
                }
                else
                {
                    galrotixSettings.AutoImageLookup = "N";
                }

                // The whole record goes out as its single tRecBuffer string. Convert.ToString(1)
                // passes "1".
                _utils.SaveSetting("NYSP", galrotixSettings.tRecBuffer, string.Empty, "DEFAULT", string.Empty, true, Convert.ToString(1));
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GALROTIXService", "SaveRecord - Exception", exception.ToString(), System.Diagnostics.TraceLevel.Error));
                result = false;
            }
            finally
            {
                if (galrotixSettings != null)
                {
                    galrotixSettings = null;
                }
            }

            return result;
        }

        /// <summary>
        /// Always returns a model, never null. On failure the error is posted and the model keeps
        /// whatever fields were copied before the exception.
        /// </summary>
        public GALROTIXModel LoadRecord()
        {
            SettingsGALROTIXString galrotixSettings = null;
            GALROTIXModel galrotixModel = new GALROTIXModel();

            try
            {
                galrotixSettings = new SettingsGALROTIXString();

                // The fields read below come from this buffer, since nothing else is assigned to
                // the record before they are read.
                galrotixSettings.tRecBuffer = _utils.GetSetting("NYSP", string.Empty, "DEFAULT", string.Empty, Convert.ToString(1), true);

                // A buffer of only spaces counts as empty, and the model is then returned with all
                // its fields null. A null buffer would throw on Trim and be reported through the
                // catch.
                if (!string.IsNullOrEmpty(galrotixSettings.tRecBuffer.Trim()))
                {
                    // Values are trimmed before assignment. A field that trims to empty is ignored
                    // by the model setter and stays null, so "   " loads as null.
                    galrotixModel.NYRegistrationDomainWSServiceURL = galrotixSettings.NYRegistrationDomainWSServiceURL.Trim();
                    galrotixModel.NYPersonDomainWSServiceURL = galrotixSettings.NYPersonDomainWSServiceURL.Trim();
                    galrotixModel.NYPropertyDomainWSServiceURL = galrotixSettings.NYPropertyDomainWSServiceURL.Trim();
                    galrotixModel.NYMiscellaneousDomainWSServiceURL = galrotixSettings.NYMiscellaneousDomainWSServiceURL.Trim();
                    galrotixModel.NYResponseWSServiceURL = galrotixSettings.NYResponseWSServiceURL.Trim();
                    galrotixModel.NetworkCredentialName = galrotixSettings.NetworkCredentialName.Trim();
                    galrotixModel.NetworkCredentialPassword = galrotixSettings.NetworkCredentialPassword.Trim();
                    galrotixModel.CertificateID = galrotixSettings.CertificateID.Trim();
                    galrotixModel.NextCorrelationID = galrotixSettings.NextCorrelationId.Trim();
                    galrotixModel.DelayTime = galrotixSettings.DelayTime.Trim();
                    // The flag is compared after trimming, and only "Y" survives. For example, " Y
                    // " loads as "Y", while "y" loads as "N".
                    galrotixModel.AutoDriverLookup = galrotixSettings.AutoDriverLookup.Trim() == "Y" ? "Y" : "N";
                    galrotixModel.AutoImageLookup = galrotixSettings.AutoImageLookup.Trim() == "Y" ? "Y" : "N";
                }
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GALROTIXService", "LoadRecord - Exception", exception.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            finally
            {
                if (galrotixSettings != null)
                {
                    galrotixSettings = null;
                }
            }

            return galrotixModel;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        ///     On trace on event.
        /// </summary>
        /// <param name="sender">
        ///     Alert Event Board.
        /// </param>
        /// <param name="e">
        ///     Trace on event args.
        /// </param>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            // Stores the flag from the event.
            _traceOn = e.TraceOn;
        }

        #endregion
    }
}
