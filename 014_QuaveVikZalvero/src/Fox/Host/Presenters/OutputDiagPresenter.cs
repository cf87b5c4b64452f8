using System;
using System.ComponentModel;
using System.Windows.Forms;
using QuaveVik.Zalvero.TraceListener;
using QuaveVik.Zalvero.Fox.Host.Models;
using QuaveVik.Zalvero.Fox.Host.Views;

namespace QuaveVik.Zalvero.Fox.Host.Presenters
{
    /// <summary>
    /// Provides an instance of a presenter for the OutputDiag component.
    /// </summary>
    public class OutputDiagPresenter : IDisposable
    {
        private bool _isDisposed;
        private OutputDiagModel _model;
        private OutputDiagView _view;
        private TextWriterTraceListenerWithTime _tracelistener;
        private bool _traceOn;

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Disposes the view and closes the TextWriterTraceListener.
        /// </summary>
        /// <param name="disposing">A System.Boolean value that indicates whether managed objects should be disposed.</param>
        protected virtual void Dispose(bool disposing)
        {
            // The view that creates this presenter passes itself in, so disposing the presenter
            // also disposes that view.
            if (!_isDisposed)
            {
                if (disposing)
                {
                    // Dispose views
                    if (_view != null)
                    {
                        _view.Dispose();
                    }

                    // Dispose Trace
                    if (_tracelistener != null)
                    {
                        // The listener is disposed after the view; it is null, and skipped, until
                        // Initialize has run.
                        _tracelistener.Dispose();
                    }
                }
                _isDisposed = true; 
            }
        }

        /// <summary>
        /// Default OutputDiagPresenter constructor
        /// </summary>
        /// <param name="model">OutputDiagModel</param>
        /// <param name="view">OutputDiagView</param>
        public OutputDiagPresenter(OutputDiagModel model, OutputDiagView view)
        {
            // The model keeps this presenter reachable through the handler for as long as the
            // model lives.
            _model = model;
            _view = view;

            _model.PropertyChanged += new PropertyChangedEventHandler(this.OnModelPropertyChanged);
        }

        /// <summary>
        /// Stores the trace settings.
        /// </summary>
        public void Initialize(TextWriterTraceListenerWithTime tracelistener, bool traceOn)
        {
            // Only the trace settings are stored; the view is not touched here.
            _tracelistener = tracelistener;
            _traceOn = traceOn;
        }

        /// <summary>
        /// Called when the model properties change.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
    }
}
