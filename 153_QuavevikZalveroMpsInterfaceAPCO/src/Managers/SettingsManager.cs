/*
 * Reads single configuration values from two record files, a per-workstation settings file and a
 * general settings file, each opened with a name passed to _quasaLin.FullDB. The constructor
 * subscribes to the EventBoard and fixes the workstation name used as a key for workstation
 * lookups. Each getter opens its file for reading, fills a key record and calls Get. It returns
 * VarPortion on a hit and an empty string on a miss or error, then closes and disposes the reader
 * and record in a finally block. Exceptions are not thrown to the caller; they are posted to the
 * board as Error-level TraceWriteEventArgs, which LogManager writes to its log.
 */
using System;
using Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents;
using Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
using System.Diagnostics;

namespace Quavevik.Zalvero.Mps.Interface.APCO.Managers
{
    public class SettingsManager : IEventBoardSubscriber, IDisposable
    {
        #region Fields

        private bool _traceOn;
        private bool _done;
        private bool _disposed;

        private string _workstationName = string.Empty;
        private QuasaLin _quasaLin;
        private EventBoard _eventBoard;

        #endregion Fields

        #region Constructors

        public SettingsManager(EventBoard eventBoard, QuasaLin quasaLin, string workstatioName, bool traceOn)
        {
            _traceOn = traceOn;
            try
            {
                _eventBoard = eventBoard;
                _eventBoard.AddSubscriber(this);
                _quasaLin = quasaLin;

                // A null or empty name falls back to Environment.MachineName. A whitespace-only
                // name such as " " is kept as given.
                if (!string.IsNullOrEmpty(workstatioName))
                {
                    _workstationName = workstatioName;
                }
                else
                {
                    _workstationName = Environment.MachineName;
                }
            }
            catch (Exception ex)
            {
                // Errors here are logged, not thrown, so the object is still created. If the
                // failure came before the name was set, _workstationName keeps its empty initial
                // value.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SettingsManager", "Constructor - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Only the trace switch is handled here. TraceWriteEventArgs, including this class's own
        /// posts, are ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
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
        /// The key is built from the arguments plus _workstationName, with seqOrCode and
        /// personnelID defaulting to empty. An empty string is returned both on a miss and on an
        /// exception, so callers cannot tell these cases apart.
        /// </summary>
        public string GetWorkStationSettings(string system, string settingID, string agencyCode, string seqOrCode = "" , string personnelID = "")
        {
            string _varport = string.Empty;
            WksSetDALC _wksSetDALC = null;
            WksSet _wksSet = null;

            try
            {
                // A fresh reader is opened in read mode on each call, and the finally block closes
                // and disposes it.
                _wksSetDALC = new WksSetDALC(_quasaLin.FullDB("WKSSET", true), " ", true, BtrFileMode.Read, -1, " ");

                _wksSet = new WksSet();
                if (_wksSetDALC != null)
                {
                    _wksSet.tClearRec();
                    _wksSet.AgencyCode = agencyCode;
                    _wksSet.WorkstationName = _workstationName;
                    _wksSet.System = system;
                    _wksSet.SettingID = settingID;
                    _wksSet.SeqOrCode = seqOrCode;
                    _wksSet.PersonnelID = personnelID;
                    // Get takes the record by ref and may fill it. On false, _varport stays empty.
                    if (_wksSetDALC.Get(ref _wksSet))
                    {
                        _varport = _wksSet.VarPortion;
                    }
                }
                // The Info-level completion trace is posted only while the trace switch, kept
                // current by OnTraceOn, is on. Errors are posted regardless.
                if (_traceOn)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("SettingsManager", "GetWorkStationSettings", "Complete", TraceLevel.Info));
                }
            }
            catch (Exception ex)
            {
                _varport = string.Empty;
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SettingsManager", "GetWorkStationSettings - Exception", ex.ToString(), TraceLevel.Error));
            }
            finally
            {
                // The file is closed only if it is still open, then the reader and the record are
                // disposed. Each step checks for null because construction may have thrown first.
                if (_wksSetDALC != null && _wksSetDALC.FileIsOpen)
                {
                    _wksSetDALC.CloseFile();
                }

                if (_wksSetDALC != null)
                {
                    _wksSetDALC.Dispose();
                }
                if (_wksSet != null)
                {
                    _wksSet.Dispose();
                }
            }
            return _varport;
        }

        /// <summary>
        /// The defaults are system "CMN", user "#AGENCY" and the agency placeholder "#CURRENT
        /// AGENCY#".
        /// </summary>
        public string GetWebSettings(string settingID, string system = "CMN", string userId = "#AGENCY", string agencyCode = "#CURRENT AGENCY#", string seqOrCode = "", bool SetNoTerminate = false)
        {
            string retval = String.Empty;
            SettingsDALC _settingsDALC = null;
            Settings _settings = null;

            try
            {
                _settingsDALC = new SettingsDALC(_quasaLin.FullDB("SETTINGS", true), " ", true, BtrFileMode.Read, -1, " ");

                _settings = new Settings();

                // The placeholder is replaced by the trimmed department agency, so " ABC " becomes
                // "ABC". An agency code passed explicitly is used as given, untrimmed.
                if (agencyCode == "#CURRENT AGENCY#")
                {
                    agencyCode = _quasaLin.GetDepartmentAgency().Trim();
                }
                _settings.AgencyCode = agencyCode;
                _settings.UserID = userId;
                _settings.System = system;
                _settings.SettingID = settingID;
                _settings.SeqOrCode = seqOrCode;

                // On a miss, retval stays empty. Unlike GetWorkStationSettings, no workstation or
                // personnel key is set.
                if (_settingsDALC.Get(ref _settings))
                {
                    retval = _settings.VarPortion;
                }
                if (_traceOn)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("SettingsManager", "GetWebSettings", "Complete", TraceLevel.Info));
                }
            }
            catch (Exception ex)
            {
                // Resetting ensures an empty result on failure, even if retval was already set
                // before a later step threw.
                retval = string.Empty;
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SettingsManager", "GetWebSettings - Exception", ex.ToString(), TraceLevel.Error));
            }
            finally
            {
                if(_settingsDALC != null && _settingsDALC.FileIsOpen)
                {
                    _settingsDALC.CloseFile();
                }

                if (_settingsDALC != null)
                {
                    _settingsDALC.Dispose();
                }
                if (_settings != null)
                {
                    _settings.Dispose();
                }
            }
            return retval;
        }



        /// <summary>
        /// Each getter disposes its own readers, so Dispose only records state. Calls after the
        /// first do nothing.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected void Dispose (bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _done = true;
                }
                _disposed = true;
            }
        }

        #endregion Methods
    }
}
