/*
 * Presenter that moves the input configuration (watcher, file drop and trace log folders plus the
 * tracing flag) between a view and a service. Initialize reads each setting from the service into
 * the view. Save and SaveOnExit go the other way: they copy the view into the model, then hand the
 * model to the service's Save methods. The model is the hand-off point, because the service reads
 * values from the model rather than from the view. The constructor subscribes to the model's
 * PropertyChanged, so every copy that changes a model value raises that event here.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using QuaveVik.Zalvero.TraceListener;
using QuaveVik.Zalvero.Fox.Host.Models;
using QuaveVik.Zalvero.Fox.Host.Models.Interfaces;
using QuaveVik.Zalvero.Fox.Host.Services.Interfaces;
using QuaveVik.Zalvero.Fox.Host.Views.Interfaces;

namespace QuaveVik.Zalvero.Fox.Host.Presenters
{
    /// <summary>
    /// Provides an instance of a presenter for a InputConfigView component.
    /// </summary>
    public class InputConfigPresenter : IDisposable
    {
        private bool _isDisposed;
        private IInputConfigView _view;
        private InputConfigModel _model;
        private IInputConfigService _service;
        private TextWriterTraceListenerWithTime _tracelistener;
        private bool _traceOn;

        public InputConfigPresenter(IInputConfigView view, InputConfigModel model, IInputConfigService service)
        {
            _view = view;
            _model = model;
            _service = service;

            // The subscription lives as long as the model, and nothing here removes it on Dispose.
            _model.PropertyChanged += new PropertyChangedEventHandler(Model_PropertyChanged);
        }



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
            // The _isDisposed flag makes a second Dispose call do nothing. The listener is
            // disposed only if Initialize has stored one.
            if (!_isDisposed)
            {
                if (disposing && (_tracelistener != null))
                {
                    _tracelistener.Dispose();
                }
                _isDisposed = true; 
            }
        }

        public void Initialize(TextWriterTraceListenerWithTime tracelistener, bool traceOn)
        {
            _tracelistener = tracelistener;
            _traceOn = traceOn;

            // The string passed to each getter names the setting that is read. The matching Save
            // call writes the same setting back.
            _view.WatcherFolder = _service.GetWatcherFolder("WatcherFolder");
            _view.FileDropFolder = _service.GetFileDropFolder("FileDropFolder");
            _view.TraceLogFolder = _service.GetTraceLogFolder("TraceLogFolder");
            _view.TraceEnabled = _service.GetTraceEnabled("TraceEnabled");
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "WatcherFolder":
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
            // When the view reports no unsaved edits, nothing is copied or written, and the method
            // returns false.
            if (!_view.IsDirty) return false;

            // The model's setters raise PropertyChanged only when the new value differs from the
            // stored one. Copying an unchanged field therefore raises no event.
            _model.WatcherFolder = _view.WatcherFolder;
            _model.FileDropFolder = _view.FileDropFolder;
            _model.TraceLogFolder = _view.TraceLogFolder;
            _model.TraceEnabled = _view.TraceEnabled;

            // This must run after the copy above, because each Save method reads its value from
            // the model.
            _service.SaveWatcherFolder(_model);
            _service.SaveFileDropFolder(_model);
            _service.SaveTraceLogFolder(_model);
            _service.SaveTraceEnabled(_model);

            // True means the values were handed to the service. It does not confirm that anything
            // reached the disk.
            return true;
        }

        /// <summary>
        /// Called when system exits and saves any data that hasnt already
        /// been saved.
        /// </summary>
        public void SaveOnExit()
        {
            // Unlike Save, this skips the IsDirty check, so all four values are written even when
            // the view has no edits.
            _model.WatcherFolder = _view.WatcherFolder;
            _model.FileDropFolder = _view.FileDropFolder;
            _model.TraceLogFolder = _view.TraceLogFolder;
            _model.TraceEnabled = _view.TraceEnabled;

            _service.SaveWatcherFolder(_model);
            _service.SaveFileDropFolder(_model);
            _service.SaveTraceLogFolder(_model);
            _service.SaveTraceEnabled(_model);
        }

        public void OnWatcherFolderChanged()
        {
        }

        public void OnFileDropFolderChanged()
        {
        }

        public void OnTraceLogFolderChanged()
        {
        }

        public void OnTraceEnabledChanged()
        {
        }
    }
}
