/*
 * Presenter for the main window settings: the auto start flag and the RMS data and executable
 * paths. Initialize loads each value from the service into the view. Save copies the view into the
 * model and passes the model to the service, but only when the view is dirty. SaveOnExit does the
 * same copy and write with no dirty check. The service's Save methods read from the model, so the
 * copy must always come before the writes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using QuaveVik.Zalvero.TraceListener;
using QuaveVik.Zalvero.Fox.Host.Models;
using QuaveVik.Zalvero.Fox.Host.Models.Interfaces;
using QuaveVik.Zalvero.Fox.Host.Services.Interfaces;
using QuaveVik.Zalvero.Fox.Host.Views.Interfaces;
using QuaveVik.Zalvero.Fox.Host.Views;

namespace QuaveVik.Zalvero.Fox.Host.Presenters
{
    /// <summary>
    /// Provides an instance of a presenter for a MainWindowView components.
    /// </summary>
    public class MainWindowPresenter : IDisposable
    {
        private bool _isDisposed;
        private IMainWindowView _view;
        private MainWindowModel _model;
        private IMainWindowService _service;
        private TextWriterTraceListenerWithTime _tracelistener;
        private bool _traceOn;

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Closes the TextWriterTraceListener.
        /// </summary>
        /// <param name="disposing">A System.Boolean value that indicates whether managed objects should be disposed.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (disposing && (_tracelistener != null))
                {
                    _tracelistener.Dispose();
                }
                _isDisposed = true; 
            }
        }

        /// <summary>
        /// Creates a new presenter for the MainWindowView component. 
        /// </summary>
        public MainWindowPresenter(IMainWindowView view, MainWindowModel model, IMainWindowService service)
        {
            _view = view;
            _model = model;
            _service = service;

            // This handler is attached for the model's whole lifetime. Dispose only closes the
            // listener.
            _model.PropertyChanged += new PropertyChangedEventHandler(Model_PropertyChanged);
        }

        /// <summary>
        /// Stores the listener so Dispose can close it, then fills the view. Call this once after
        /// construction, before the view is shown.
        /// </summary>
        public void Initialize(TextWriterTraceListenerWithTime tracelistener, bool traceOn)
        {
            _tracelistener = tracelistener;
            _traceOn = traceOn;

            // The key strings match the names the service writes under. For example, "AutoStart"
            // is read here and written by SaveAutoStart.
            _view.AutoStart = _service.GetAutoStart("AutoStart");
            _view.RmsDataPath = _service.GetRmsDataPath("RmsDataPath");
            _view.RmsExePath = _service.GetRmsExePath("RmsExePath");
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "AutoStart":
                    break;
                case "RmsDataPath":
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Save data to the hard drive
        /// </summary>
        public bool Save()
        {
            // Returns false and writes nothing when the view has no pending edits.
            if (!_view.IsDirty) return false;

            // The three fields are copied in full even if only one was edited. The service then
            // writes all three.
            _model.AutoStart = _view.AutoStart;
            _model.RmsDataPath = _view.RmsDataPath;
            _model.RmsExePath = _view.RmsExePath;

            // Each Save call reads its value from the model that was just filled. Reordering this
            // block before the copy would write stale values.
            _service.SaveAutoStart(_model);
            _service.SaveRmsDataPath(_model);
            _service.SaveRmsExePath(_model);

            return true;
        }

        /// <summary>
        /// Called when system exits and saves any data that hasnt already
        /// been saved.
        /// </summary>
        public void SaveOnExit()
        {
            // No IsDirty check is made here, so exit always rewrites all three settings with the
            // view's current values.
            _model.AutoStart = _view.AutoStart;
            _model.RmsDataPath = _view.RmsDataPath;
            _model.RmsExePath = _view.RmsExePath;

            _service.SaveAutoStart(_model);
            _service.SaveRmsDataPath(_model);
            _service.SaveRmsExePath(_model);
        }

        public void OnAutoStartChanged()
        {
        }

        public void OnRmsDataPathChanged()
        {
        }

        public void OnRmsExePathChanged()
        {
        }
    }
}
