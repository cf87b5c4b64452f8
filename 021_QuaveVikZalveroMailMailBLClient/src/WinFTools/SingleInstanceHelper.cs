using System;
using System.Diagnostics;
using System.Threading;

namespace QuaveVik.Zalvero.Mail.MailBLClient
{
    /// <summary>
    /// Holds a named mutex for the running program (by its process name and user) while it lives;
    /// IsSingleInstance is false when another copy already holds it.
    /// </summary>
    public class SingleInstanceHelper : IDisposable
    {
        private Mutex _mutex;
        private bool _isSingleInstance;

        public SingleInstanceHelper()
        {
            string name = "Local\\" + Process.GetCurrentProcess().ProcessName + "." + Environment.UserName;
            _mutex = new Mutex(true, name, out _isSingleInstance);
        }

        public bool IsSingleInstance
        {
            get { return _isSingleInstance; }
        }

        public void Dispose()
        {
            if (_mutex != null)
            {
                if (_isSingleInstance)
                {
                    _mutex.ReleaseMutex();
                }
                _mutex.Close();
                _mutex = null;
            }
        }
    }
}
