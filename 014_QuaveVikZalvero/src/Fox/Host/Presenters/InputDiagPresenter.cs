using System;
using System.ComponentModel;
using System.Windows.Forms;
using QuaveVik.Zalvero.TraceListener;
using QuaveVik.Zalvero.Fox.Host.Models;
using QuaveVik.Zalvero.Fox.Host.Views;

namespace QuaveVik.Zalvero.Fox.Host.Presenters
{
    /// <summary>
    /// Provides an instance of a presenter for the InputDiag component.
    /// </summary>
    public class InputDiagPresenter : IDisposable
    {
        private bool _isDisposed;
        private InputDiagModel _model;
        private InputDiagView _view;
        private TextWriterTraceListenerWithTime _tracelistener;
        private bool _traceOn;

        /// <summary>
        /// Calls Dispose(true), which disposes the view as well as the listener.
        /// </summary>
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
            // The presenter disposes the view it was handed, so the view must not be used after
            // this presenter is disposed.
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
                        _tracelistener.Dispose();
                    }
                }
                _isDisposed = true; 
            }
        }

        /// <summary>
        /// The model keeps this presenter reachable through the handler for as long as the model
        /// lives.
        /// </summary>
        public InputDiagPresenter(InputDiagModel model, InputDiagView view)
        {
            _model = model;
            _view = view;

            _model.PropertyChanged += new PropertyChangedEventHandler(this.OnModelPropertyChanged);
        }

        /// <summary>
        /// Until this runs, the listener is null and Dispose skips it.
        /// </summary>
        public void Initialize(TextWriterTraceListenerWithTime tracelistener, bool traceOn)
        {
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
