/*
 * Keeps this interface's status record current and feeds monitor and login events from three
 * System.Timers timers. The one-minute timer saves the current type, status, workstation and
 * version through InterfaceStatusManager. The two-minute timer reads every interface status record
 * and passes the list to OnUpdateStatus, and the five-minute timer raises OnUpdateLoginStatus. The
 * constructor creates the timers without starting them, so callers start each one with its own
 * Start method and should set InterfaceType and InterfaceStatus first, because every tick saves
 * whatever those fields hold. No SynchronizingObject is set, so Elapsed handlers, and the events
 * they raise, run on thread pool threads rather than the UI thread.
 */
namespace QuaveVik.Zalvero.Business.Common.InterfaceStatus
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Timers;
    using QuaveVik.Zalvero.Common;
    using QuaveVik.Zalvero.Common.DataAccess;
    using QuaveVik.Zalvero.Common.Objects;

    #endregion

    /// <summary>
    ///     Periodically saves the status of this interface and raises the
    ///     monitor and login timer events.
    /// </summary>
    public class InterfacePoller : IDisposable
    {
        #region ========== MEMBER VARIABLES ==========

        /// <summary>
        /// Intervals are in milliseconds, as System.Timers.Timer expects: 60000 is one minute,
        /// 120000 two and 300000 five.
        /// </summary>
        private const long cPollDuration = 60000; /* Once a Minute */
        private const long iPollDuration = 120000; /* Two Minutes */
        private const long lPollDuration = 300000; /* 5 Minutes */

        private bool _disposed;
        private enInterfaceType _InterfaceType;
        /// <summary>
        /// Starts as Shutdown, so a status timer started before InterfaceStatus is set records the
        /// interface as shut down.
        /// </summary>
        private enInterfaceStatus _InterfaceStatus = enInterfaceStatus.enISShutdown;
        private InterfaceStatusManager oInterfaceStatusManager;
        private string _WorkstationId = string.Empty;
        private string _InterfaceVersion = string.Empty;
        /// <summary>
        /// Passed to LoadInterfaceList on each monitor tick to locate the INTSTAT data file and
        /// supply the logged-in ID.
        /// </summary>
        private QuaveVik.Zalvero.Common.QuasaLin _quasaLin;
        private System.Timers.Timer oTimer;
        private System.Timers.Timer iTimer;
        private System.Timers.Timer lTimer;

        #endregion

        public event StatusUpdateHandler OnUpdateStatus;

        public delegate void StatusUpdateHandler(object sender, ProgressEventArgs e);

        public event LoginStatusUpdateHandler OnUpdateLoginStatus;

        public delegate void LoginStatusUpdateHandler(object sender, LoginEventArgs e);

        public InterfacePoller(QuaveVik.Zalvero.Common.QuasaLin quasaLinValue)
        {
            _quasaLin = quasaLinValue;
            oInterfaceStatusManager = new InterfaceStatusManager(quasaLinValue);
            // Trimmed because the status manager compares workstation ids trimmed when matching
            // existing records.
            _WorkstationId = NetworkHelper.GetLocalHostName().Trim();
            // GetExecutingAssembly returns the assembly containing this class, so the saved
            // version is this library's file version, not the host program's.
            using (AssemblyInfo ai = new AssemblyInfo(Assembly.GetExecutingAssembly()))
            {
                _InterfaceVersion = ai.FileVersion;
            }

            // Timers default to AutoReset, so once started each one fires repeatedly at its
            // interval until stopped.
            oTimer = new System.Timers.Timer(cPollDuration);
            oTimer.Elapsed += new ElapsedEventHandler(OnElapsedTimedEvent);
            iTimer = new System.Timers.Timer(iPollDuration);
            iTimer.Elapsed += new ElapsedEventHandler(OnElapsedMonitorTimedEvent);
            lTimer = new System.Timers.Timer(lPollDuration);
            lTimer.Elapsed += new ElapsedEventHandler(OnElapsedLoginTimedEvent);
        }

        #region ========== DISPOSE ==========

        /// <summary>
        ///     Dispose of the class instance.
        ///     Disposes managed and unmanaged objects if and only if the object
        ///     runs the dispose procedure and isn't already disposed.
        /// </summary>
        /// <remarks>
        ///     Dispose(bool disposing) executes in two distinct scenarios.
        ///     If disposing equals true, the method has been called directly
        ///     or indirectly by a user's code. Managed and unmanaged resources
        ///     can be disposed.
        ///     If disposing equals false, the method has been called by the
        ///     runtime from inside the finalizer and you should not reference
        ///     other objects. Only unmanaged resources can be disposed.
        /// </remarks>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// After this runs the timer fields are null, so no Start or Stop method may be called on a
        /// disposed poller.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (oInterfaceStatusManager != null)
                        oInterfaceStatusManager = null;

                    if (oTimer != null)
                    {
                        oTimer.Stop();
                        // Removing a freshly built delegate works because delegates compare equal
                        // by target and method, which detaches the handler added in the
                        // constructor.
                        oTimer.Elapsed -= new ElapsedEventHandler(OnElapsedTimedEvent);
                        oTimer = null;
                    }

                    if (iTimer != null)
                    {
                        iTimer.Stop();
                        iTimer.Elapsed -= new ElapsedEventHandler(OnElapsedMonitorTimedEvent);
                        iTimer = null;
                    }

                    if (lTimer != null)
                    {
                        lTimer.Stop();
                        lTimer.Elapsed -= new ElapsedEventHandler(OnElapsedLoginTimedEvent);
                        lTimer = null;
                    }
                }
            }
            // Set outside the check, so later calls find it true and do nothing.
            _disposed = true;
        }

        #endregion
        #region ========== PROPERTIES ==========

        public enInterfaceType InterfaceType
        {
            get { return _InterfaceType; }
            set { _InterfaceType = value; }
        }

        public enInterfaceStatus InterfaceStatus
        {
            get { return _InterfaceStatus; }
            set { _InterfaceStatus = value; }
        }

        public string WorkstationId
        {
            get { return _WorkstationId; }
            set { _WorkstationId = value; }
        }

        public string InterfaceVersion
        {
            get { return _InterfaceVersion; }
            set { _InterfaceVersion = value; }
        }

        #endregion
        // ==========================================
        #region ========== TIMER FUNCTIONS ==========

        public void StartTimer()
        {
            // Starts only the status-saving timer; the monitor and login timers stay idle until
            // started separately.
            oTimer.Start();
        }

        //timer for logging in
        public void StartLoginTimer()
        {
            // Each Start after a Stop begins a fresh five-minute count, so restarting the timer
            // delays the login event.
            lTimer.Start();
        }

        public void StopLoginTimer()
        {
            // Stopping before five minutes pass prevents the login event from being raised.
            lTimer.Stop();
        }

        private void OnElapsedLoginTimedEvent(object sender, ElapsedEventArgs e)
        {
            UpdateLoginStatus();
        }

        private void UpdateLoginStatus()
        {
            // Check for callback assignment
            if (OnUpdateLoginStatus == null)
                return;

            // The flag is always true here; the event is raised only when the login interval has
            // run out.
            LoginEventArgs e = new LoginEventArgs(true);
            OnUpdateLoginStatus(this, e);
        }

        /// <summary>
        ///     Sets the interface status outside of the timer.
        ///     Useful when shutting down because another interface status of inactive
        ///     will be saved to the database overtop of the shutting down interface status.
        /// </summary>
        /// <param name="interfaceStatusValue">InterfaceStatus of the interface being updated.</param>
        public void SetInterfaceStatusOutsideTimer(enInterfaceStatus interfaceStatusValue)
        {
            // Saves at once instead of waiting up to a minute for the next tick; the stored status
            // is also kept for every later tick.
            _InterfaceStatus = interfaceStatusValue;
            oInterfaceStatusManager.SaveInterfaceStatus(_InterfaceType, _InterfaceStatus, _WorkstationId, _InterfaceVersion);
        }

        private void OnElapsedTimedEvent(object sender, ElapsedEventArgs e)
        {
            // Saves on every tick even when nothing changed, which refreshes the record's modified
            // date and time.
            oInterfaceStatusManager.SaveInterfaceStatus(_InterfaceType, _InterfaceStatus, _WorkstationId, _InterfaceVersion);
        }

        public void StartMonitorTimer()
        {
            iTimer.Start();
        }

        private void OnElapsedMonitorTimedEvent(object sender, ElapsedEventArgs e)
        {
            UpdateStatus();
        }

        private void UpdateStatus()
        {
            // Check for callback assignment
            if (OnUpdateStatus == null)
                return;

            // LoadInterfaceList returns null when reading fails, so handlers receive a null list
            // in that case.
            ProgressEventArgs args = new ProgressEventArgs(LoadInterfaceList(_quasaLin));
            OnUpdateStatus(this, args);
        }

        public void ClearInterfaceFromList(enInterfaceType interfaceType, string workstationId)
        {
            // The manager's true or false result is discarded, so callers cannot tell whether a
            // record was removed.
            oInterfaceStatusManager.DeleteInterfaceStatus(interfaceType, workstationId);
        }

        public List<QuaveVik.Zalvero.Common.Objects.IntStat> LoadInterfaceList(QuaveVik.Zalvero.Common.QuasaLin quasaLinValue)
        {
            try
            {
                List<IntStat> interfaceList = new List<IntStat>();
                // The data file and user ID come from the passed QuasaLin rather than the stored
                // field.
                using (IntStatDALC aDalc = new IntStatDALC(
                    quasaLinValue.DataFilePath("INTSTAT"),
                    quasaLinValue.LoggedInID,
                    true))
                {
                    IntStat aRecord = new IntStat();
                    // The record is cleared and its id left empty before being handed to GetList
                    // as the search record.
                    aRecord.tClearRec();
                    aRecord.InterfaceId = "";
                    interfaceList = aDalc.GetList(aRecord, -1);

                }
                return interfaceList;
            }
            catch (Exception ex)
            {
                // When reached from the monitor timer, this message box is shown from a thread
                // pool thread.
                MessageBox.Show(ex.ToString(), "Interface Monitor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        #endregion
    }

    public class ProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the interface status records from the monitor tick, or null when loading failed.
        /// </summary>
        public List<QuaveVik.Zalvero.Common.Objects.IntStat> iStat { get; private set; }

        public ProgressEventArgs(List<QuaveVik.Zalvero.Common.Objects.IntStat> istat)
        {
            iStat = istat;
        }
    }

    public class LoginEventArgs : EventArgs
    {
        /// <summary>
        /// The poller only ever sets this to true.
        /// </summary>
        public bool LoginTimedOut { get; private set; }

        public LoginEventArgs(bool loginTimedOut)
        {
            LoginTimedOut = loginTimedOut;
        }
    }
}
