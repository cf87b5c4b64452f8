using System;
using QuaveVik.Zalvero.Common.About.Popups;

namespace QuaveVik.Zalvero.Common.About
{
    /// <summary>
    /// Acting thru a proxy window throws off permissions between the App running the code and the process hosting the listener and creating the messages.
    /// So we nix the idea of do that within the Dll.
    /// This class will call the AboutPopupView directly - thereby not reporting back to an Application Proxy Window.
    /// That way the Application will have its own contexts to listen in on.
    /// </summary>
    public class WPFShowWindow : IDisposable
    {
        #region Private Member Declarations
        System.Collections.Hashtable _cmdArgs;
        string[] _cmdSArgs;
        bool _isHash = false;

        System.Windows.Window _win;
        bool _disposed;
        string _v = string.Empty;
        string _b = string.Empty;
        #endregion


        #region Public Constructor

        /// <summary>
        /// Gather CmdLineArgs in the form of a Hashtable and pass them into the WPF Popup.
        /// </summary>
        public WPFShowWindow(System.Collections.Hashtable args, string ver, string build)
        {
            _cmdArgs = args;
            // The flag selects which AboutPopupView overload CreateWindow builds. The string-array
            // constructor leaves it false.
            _isHash = true;
            _v = ver;
            _b = build;

            // Must run after the fields are set, because CreateWindow passes _cmdArgs or
            // _cmdSArgs, _v and _b into the popup's constructor.
            CreateWindow();

            // Will show the Application as opposed to DialogResult.
            _win.Show();
        }
        
        /// <summary>
        /// Gather CmdLineArgs in the form of a string array and pass them into the WPF Popup.
        /// </summary>
        public WPFShowWindow(string[] sArgs, string ver, string build)
        {
            _cmdSArgs = sArgs;
            _v = ver;
            _b = build;

            CreateWindow();

            // Will show the Application as opposed to DialogResult.
            _win.Show();
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Create the Popup.
        /// </summary>
        /// <returns></returns>
        private System.Windows.Window CreateWindow()
        {
            // Any failure while building or activating the window is swallowed and gives null.
            // _win keeps whatever was assigned before the failure.
            try
            {
                // Declare Type...
                Type winType = typeof(AboutPopupView);

                // Create ChildWindow
                if(_isHash)
                    _win = (System.Windows.Window)Activator.CreateInstance(winType, new object[] { _cmdArgs, _v, _b });
                else
                    _win = (System.Windows.Window)Activator.CreateInstance(winType, new object[] { _cmdSArgs, _v, _b });
                
                _win.Activate();

                return _win;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// To be consistent, IDisposable.Dispose is implemented as defined for disposable types. This method calls the Dispose(bool disposing) overload, passing true for disposing
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This method is called by the public Dispose() method and the Finalize method. Dispose() is called by the dispose consumer, and Finalize is invoked by the .Net Framework during finalization. 
        /// This method takes one parameter which determines whether the method has been called by the consumer to explicitly dispose the object (true), or by the runtime from inside the finalizer (false).
        /// </summary>
        public void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    // This only drops the reference and does not close the window. _disposed
                    // becomes true only when a window was held, so a call made while _win is null
                    // leaves the object unmarked.
                    if (_win != null)
                    {
                        _win = null;
                        _disposed = true;
                    }
                }
            }
        }
        #endregion
    }
}
