/*
 * Loads and saves a test record for one message server and module through the supported-messages
 * service. Initialize asks the service for the record as a string, using trimmed ids and the
 * system value from Utils, then shows the ids and system on the view. The view's On...Changed
 * methods write values into the model. Save copies the server id and agency list from the view
 * before handing the model to the service.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO.Interfaces;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.ZALVERO.Interfaces;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Presenters.ZALVERO
{
    public class TestMelvatoPresenter : IEventBoardSubscriber
    {
        private EventBoard _eventBoard;
        private bool _traceOn;

        private ITestMelvatoView _view;
        private TestMelvatoModel _model;
        private ISupportedMessagesService _service;
        private Utils _utils;

        /// <summary>
        /// Subscribes on the event board immediately, so eventBoard must not be null.
        /// </summary>
        public TestMelvatoPresenter(ITestMelvatoView view, TestMelvatoModel model, ISupportedMessagesService service, Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;

            _view = view;
            _model = model;
            _service = service;
            _model.PropertyChanged += Model_PropertyChanged;
        }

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
        /// moduleID is converted to text before the call, so 7 becomes "7", and Trim on a null
        /// messageServerID throws, which is caught and posted. The view is set only after the
        /// service returns, so on any exception the view keeps its old values and an empty string
        /// is returned.
        /// </summary>
        public string Initialize(string messageServerID, int moduleID)
        {
            string returnData = string.Empty;
            try
            {
                returnData = _service.LoadRecord(messageServerID.Trim(), Convert.ToString(moduleID).Trim(), _utils.GetSystem());
                _view.ModuleID = Convert.ToString(moduleID).Trim();
                _view.MessageServerID = messageServerID.Trim();
                _view.UseSystem = _utils.GetSystem();
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedMessagesPresenter", "Initialize - Exception", exception.ToString(), TraceLevel.Error));
            }

            return returnData;
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Returns false without saving when the view is clean. Otherwise it returns true once
        /// SaveRecord has been called; nothing from that call is inspected.
        /// </summary>
        public bool Save()
        {
            if (!_view.IsDirty)
            {
                return false;
            }

            _model.MessageServerID = _view.MessageServerID;
            _model.Agencies = _view.Agencies;

            _service.SaveRecord(_model);
            return true;
        }

        #region Public methods called by view

        /// <summary>
        /// The ListView reference itself is stored in the model, so later changes to its items are
        /// visible through the model as well.
        /// </summary>
        public void OnAgenciesChanged(ListView lstView)
        {
            try
            {
                _model.Agencies = lstView;
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedMessagesPresenter", "OnAgenciesChanged - Exception", exception.ToString(), TraceLevel.Error));
            }
        }

        public void OnMessageServerIDChanged(string messageServerID)
        {
            try
            {
                _model.MessageServerID = messageServerID;
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedMessagesPresenter", "OnMessageServerIDChanged - Exception", exception.ToString(), TraceLevel.Error));
            }
        }

        public void OnModuleIDChanged(string moduleID)
        {
            try
            {
                _model.ModuleID = moduleID;
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedMessagesPresenter", "OnModuleIDChanged - Exception", exception.ToString(), TraceLevel.Error));
            }
        }

        public void OnUseSystemChanged(string useSystem)
        {
            try
            {
                _model.UseSystem = useSystem;
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedMessagesPresenter", "OnUseSystemChanged - Exception", exception.ToString(), TraceLevel.Error));
            }
        }

        #endregion
    }
}
