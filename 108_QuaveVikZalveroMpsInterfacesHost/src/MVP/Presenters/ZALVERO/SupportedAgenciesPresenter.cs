/*
 * Connects a supported-agencies view, its model and a service that reads and writes the stored
 * agency list. Initialize asks the service for the stored agency string for one message server and
 * module, passing the system name from the utils, then copies the trimmed IDs and that system into
 * the view and returns the string to the caller. The On...Changed handlers copy single values from
 * the view into the model. Save pulls the view's message server ID and agency list into the model
 * and hands the model to the service. Most failures are posted to the event board as error traces,
 * but Save has no handler, so its exceptions reach the caller.
 */
using System;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Views.ZALVERO.Interfaces;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.ZALVERO;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Services.ZALVERO.Interfaces;
using System.ComponentModel;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Common.Objects;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common.Persist;
using QuaveVik.Zalvero.Common;
using COMMON = QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using TWB = QuaveVik.Zalvero.Mps.Interfaces.Host;
using TLA = QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using System.Diagnostics;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Presenters.ZALVERO
{
    public class SupportedAgenciesPresenter : IEventBoardSubscriber
    {

        #region - Fields -

        private EventBoard _eventBoard;
        /// <summary>
        /// Updated only from TraceOnEventArgs posted on the shared event board.
        /// </summary>
        private bool _traceOn;

        private ISupportedAgenciesView _view;
        private SupportedAgenciesModel _model;
        private ISupportedAgenciesService _service;
        private COMMON.Utils _utils;
        #endregion - /Fields -

        #region - Constructor -

        /// <summary>
        /// The model must not be null, because the constructor attaches a PropertyChanged handler
        /// to it.
        /// </summary>
        public SupportedAgenciesPresenter (ISupportedAgenciesView view, SupportedAgenciesModel model, ISupportedAgenciesService service, COMMON.Utils utils,
            EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // From here the board may call EventBoard_EventPosted, which only touches _traceOn, so
            // registering before the other fields are set is harmless.
            _eventBoard.AddSubscriber(this);

            _utils = utils;

            _view = view;
            _model = model;
            _service = service;

            _model.PropertyChanged += new PropertyChangedEventHandler(this.Model_PropertyChanged);
        }

        #endregion - /Constructor -

        #region - Event Board Events -

        /// <summary>
        /// Only TraceOnEventArgs are handled; any other event posted on the board is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TLA.TraceOnEventArgs)
                this.OnTraceOn(sender, (TLA.TraceOnEventArgs)e);
        }    

        protected void OnTraceOn(object sender, TLA.TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion - /Event Board Events -

        #region - Initialize -
        public string Initialize (string messageServerID, int moduleID)
        {
            string agencyList = string.Empty;
            try
            {
                // Convert.ToString on a null string returns null, so a null messageServerID makes
                // Trim throw; the catch below then leaves agencyList empty and the view unchanged.
                // A moduleID of 7 is passed as "7".
                agencyList = _service.LoadRecord(Convert.ToString(messageServerID).Trim(), Convert.ToString(moduleID).Trim(), _utils.GetSystem());
                _view.ModuleID = Convert.ToString(moduleID).Trim();
                _view.MessageServerID = Convert.ToString(messageServerID).Trim();
                _view.UseSystem = _utils.GetSystem();

            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TLA.TraceWriteEventArgs("SupportedAgenciesPresenter", "Initialize - Exception", ex.ToString(), TraceLevel.Error));
            }
            // Empty when the load threw; otherwise whatever string the service returned, which may
            // also be empty.
            return agencyList;
        }
        #endregion - /Initialize -

        #region - Model Events -

        private void Model_PropertyChanged(object Sender, PropertyChangedEventArgs e)
        {
            try
            {
                    switch (e.PropertyName)
                    {
                case "Agencies":
                    break;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TLA.TraceWriteEventArgs("SupportedAgenciesPresenter", "Model_PropertyChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }
        #endregion - /Model Events -

        #region - Save -
        /// <summary>
        /// Returns false and writes nothing when the view reports no unsaved changes. Otherwise it
        /// returns true once SaveRecord returns, whatever SaveRecord reports.
        /// </summary>
        public bool Save()
        {
            if (!_view.IsDirty)
                return false;
            _model.MessageServerID = _view.MessageServerID;
            // The service walks this ListView's items and saves only the checked rows.
            _model.Agencies = _view.Agencies;
            _service.SaveRecord(_model);
            return true;
        }
        #endregion - /Save -

        #region - OnAgenciesChanged -
        public void OnAgenciesChanged(ListView lstView)
        {
            try
            {
            _model.Agencies = lstView;
            

            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TLA.TraceWriteEventArgs("SupportedAgenciesPresenter", "OnAgenciesChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }
        #endregion - /OnAgenciesChanged -
       
        #region - OnMessageServerIDChanged -
        public void OnMessageServerIDChanged(string messageServerID)
        {
            try
            {
                // Failures in these setters are posted to the board as error traces instead of
                // being rethrown.
                _model.MessageServerID = messageServerID;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TLA.TraceWriteEventArgs("SupportedAgenciesPresenter", "OnMessageServerIDChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }
        #endregion - /OnMessageServerIDChanged -

        #region - OnModuleIDChanged -
        public void OnModuleIDChanged(string moduleID)
        {
            try
            {
                _model.ModuleID = moduleID;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TLA.TraceWriteEventArgs("SupportedAgenciesPresenter", "OnModuleIDChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }
        #endregion - /OnModuleIDChanged -

        #region - OnUseSystemChanged -

        public void OnUseSystemChanged(string useSystem)
        {
            try
            {
                _model.UseSystem = useSystem;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TLA.TraceWriteEventArgs("SupportedAgenciesPresenter", "OnUseSystemChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }
        #endregion - /OnUseSystemChanged -
    }
}
