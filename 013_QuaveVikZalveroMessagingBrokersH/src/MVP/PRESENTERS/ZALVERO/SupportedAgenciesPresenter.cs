/*
 * Loads and saves the set of agencies supported by one message server and module. Initialize trims
 * its inputs, asks the service for the record under a fixed use-system code, and copies the result
 * straight to the view. Save copies trimmed view values into the model and hands the model to the
 * service. The On...Changed callbacks write raw view values into the model. The model handler
 * recognises four property names but copies nothing to the view, so the view is filled only by
 * Initialize.
 */
using System;
using System.ComponentModel;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO.INTERFACES;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.PRESENTERS.ZALVERO
{
    public class SupportedAgenciesPresenter : IEventBoardSubscriber
    {
        #region Fields

        /// <summary>
        /// Board this presenter subscribes to and posts its error traces on.
        /// </summary>
        private EventBoard _eventBoard;
        private bool _traceOn;

        private ISupportedAgenciesView _view;
        private SupportedAgenciesModel _model;
        private ISupportedAgenciesService _service;
        private Utils _utils;       

        #endregion Fields

        #region Constructor

        public SupportedAgenciesPresenter(ISupportedAgenciesView view, SupportedAgenciesModel model, ISupportedAgenciesService service, Utils utils,
                         EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            eventBoard.AddSubscriber(this);

            _utils = utils;

            _view = view;
            _model = model;
            _service = service;

            // Subscribed like the other presenters, but every case in the handler only breaks, so
            // model changes are not forwarded to the view.
            _model.PropertyChanged += new PropertyChangedEventHandler(Model_PropertyChanged);
        }

        #endregion Constructor

        #region Public Methods

        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TraceOnEventArgs)
                OnTraceOn(sender, ((TraceOnEventArgs)(e)));
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Returns msg, which stays empty whether loading succeeds or fails; failures are reported
        /// only as error traces.
        /// </summary>
        public string Initialize(string messageServerID, string moduleID)
        {
            string msg = string.Empty;
            try
            {

                SupportedAgenciesModel model = null;

              
                // The code is upper-cased and trimmed here the same way Save treats the view's
                // UseSystem, so loading and saving use the same form.
                string useSystem = "STI";
                // Trim on a null messageServerID or moduleID throws, and the catch below turns
                // that into an error trace without changing the view.
                model = _service.LoadRecord(messageServerID.Trim(), moduleID.Trim(), useSystem.ToUpper().Trim());


                if (model != null)
                {
                    _view.Agencies = model.Agencies;
                    // The three text values are normalised again on their way to the view; a null
                    // in any of them throws and skips the assignments after it.
                    _view.ModuleID = model.ModuleID.Trim();
                    _view.MessageServerID = model.MessageServerID.Trim();
                    _view.UseSystem = model.UseSystem.ToUpper().Trim();
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedAgenciesPresenter", "Initialize - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return msg;
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                switch (e.PropertyName)
                {
                    case "Agencies":
                        break;
                    case "ModuleID":
                        break;

                    case "MessageServerID":
                        break;

                    case "UseSystem":
                        break;
                }

            }
            catch (Exception ex)
            {                
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedAgenciesPresenter", "Model_PropertyChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

        }

        public bool Save()
        {


            // Returns false without saving when the view reports no edits.
            if (!_view.IsDirty)
                return false;
            

            // Save has no try/catch, so a null view value or a service failure propagates to the
            // caller.
            _model.MessageServerID = _view.MessageServerID.Trim();

            _model.ModuleID = _view.ModuleID.Trim();

            _model.Agencies = _view.Agencies;

            _model.UseSystem = _view.UseSystem.ToUpper().Trim();

            // Nothing from SaveRecord is read back into the view; true is returned once it
            // completes without throwing.
            _service.SaveRecord(_model);


           

            return true;
        }



        /// <summary>
        /// Stores the view's ListView control in the model, the same control type Save takes from
        /// the view's Agencies.
        /// </summary>
        public void OnAgenciesChanged(System.Windows.Forms.ListView lstView)
            {
                try
                {                  
                    _model.Agencies = lstView;

                   
                }
                catch (Exception ex)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedAgenciesPresenter", "OnAgenciesChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                }

            }

            /// <summary>
            /// These callbacks store values untrimmed; Save later overwrites them with the trimmed
            /// view values.
            /// </summary>
            public void OnMessageServerIDChanged(string messageServerID)
            {
                try
                {
                    _model.MessageServerID = messageServerID;
                }
                catch (Exception ex)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedAgenciesPresenter", "OnMessageServerIDChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                }

            }

            public void OnModuleIDChanged(string moduleID)
            {
                try
                {
                    _model.ModuleID = moduleID;
                }
                catch (Exception ex)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedAgenciesPresenter", "OnModuleIDChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                }

            }

            public void OnUseSystemChanged(string useSystem)
            {
                try
                {
                    _model.UseSystem = useSystem;
                }
                catch (Exception ex)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedAgenciesPresenter", "OnUseSystemChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                }
            }

        #endregion Public Methods


    }
}
