/*
 * Connects the application view, model and service, and joins an event board so it can both
 * receive and post board events. When the model reports that Debug changed, the presenter posts a
 * TraceOnEventArgs carrying the new value to the board. When the board delivers a
 * TraceOnEventArgs, the presenter stores its flag in _traceOn. OnDefaultConfigFileChanged is the
 * one handler here that writes to the model; it uses a value the caller passes in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;

using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.CadExchange.Host.Models;
using QuaveVik.Zalvero.CadExchange.Host.Views.Interfaces;
using QuaveVik.Zalvero.CadExchange.Host.Services.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Presenters
{
    public class ApplicationPresenter : IEventBoardSubscriber
    {
        // Data members
        EventBoard _eventBoard;
        /// <summary>
        /// Tracing flag taken from the last TraceOnEventArgs received from the board; only
        /// OnTraceOn sets it.
        /// </summary>
        bool _traceOn;

        IApplicationView _view;
        ApplicationModel _model;
        IApplicationService _service;

        // Methods
        #region Constructors

        public ApplicationPresenter(IApplicationView view, ApplicationModel model, IApplicationService service, EventBoard eventBoard)
        {
            this._eventBoard = eventBoard;
            // The presenter subscribes during construction, so it receives board events from this
            // point on; this class never removes the subscription.
            this._eventBoard.AddSubscriber(this);

            this._view = view;
            this._model = model;
            this._service = service;

            // Hooks model change notifications; Debug is the only property name the handler acts
            // on.
            _model.PropertyChanged += new PropertyChangedEventHandler(Model_PropertyChanged);
        }

        #endregion Constructors

        #region IEventBoardSubscriber Members

        /// <summary>
        /// Filters board traffic: any event argument that is not a TraceOnEventArgs is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                this.OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        #endregion IEventBoardSubscriber Members

        #region Methods

        public void Initialize(List<XElement> configFile)
        {
        }

        void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "PollingInterval":
                case "InitializeInterval":
                case "LoginID":
                case "MpsDataDirectory":
                case "DepFileDirectory":
                case "ExeFileDirectory":
                case "AutoStart":
                    break;
                case "Debug":
                    // Turns the model's Debug value into a board-wide event, e.g. Debug becoming
                    // true posts TraceOnEventArgs(true) to the board's subscribers.
                    _eventBoard.PostEvent(this, new TraceOnEventArgs(_model.Debug));
                    break;
                case "DefaultConfigFile":
                    break;
            }
        }

        /// <summary>
        /// Returns true without reading the view or the model.
        /// </summary>
        public bool Save()
        {
            return true;
        }

        public void OnPollingIntervalChanged()
        {
        }

        public void OnInitializeIntervalChanged()
        {
        }

        public void OnLoginIDChanged()
        {
        }

        public void OnMpsDataDirectoryChanged()
        {
        }

        public void OnDepFileDirectoryChanged()
        {
        }

        public void OnExeFileDirectoryChanged()
        {
        }

        public void OnAutoStartChanged()
        {
        }

        public void OnDebugChanged()
        {
        }

        /// <summary>
        /// The value comes from the caller rather than from the view, and goes straight into the
        /// model.
        /// </summary>
        public void OnDefaultConfigFileChanged(String configFile)
        {
            _model.DefaultConfigFile = configFile;
        }
        #endregion Methods
    }
}
