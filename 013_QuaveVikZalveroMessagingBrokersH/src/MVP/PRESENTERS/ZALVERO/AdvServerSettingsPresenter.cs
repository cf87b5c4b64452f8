/*
 * Keeps an advanced server settings view in step with its model on an MVP screen. Initialize and
 * LoadDefaults each get a model from the service, swap it in as the current model and push every
 * field onto the view. After that, Model_PropertyChanged forwards single model changes to the
 * matching view property. Save copies edited view values back into the model and hands it to the
 * service, and LoadMsgServerIDList refreshes one list through the model. The presenter also
 * subscribes to the event board, where it records the trace flag and posts the errors its methods
 * catch as Error trace events.
 */
using System;
using System.ComponentModel;

using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO.INTERFACES;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.PRESENTERS.ZALVERO
{
    /// <summary>
    /// Implements IEventBoardSubscriber so the constructor can register it with the board and
    /// receive posted events through EventBoard_EventPosted.
    /// </summary>
    public class AdvServerSettingsPresenter : IEventBoardSubscriber
    {
        private EventBoard _eventBoard;
        /// <summary>
        /// Holds the last TraceOn value received from the event board and stays false until a
        /// TraceOnEventArgs arrives.
        /// </summary>
        private bool _traceOn;

        private IAdvServerSettingsView _view;
        /// <summary>
        /// Initialize and LoadDefaults replace this instance with the one the service returns, so
        /// after either call it is no longer the object passed to the constructor.
        /// </summary>
        private AdvServerSettingsModel _model;
        /// <summary>
        /// Initialize and LoadDefaults test this for null and then do nothing at all, which leaves
        /// the model and the view as they were.
        /// </summary>
        private IAdvServerSettingsService _service;
        private Utils _utils;

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="view">View object implementing the desired view interface</param>
        /// <param name="model">Model object</param>
        /// Date Created: May 23, 2011
        public AdvServerSettingsPresenter(IAdvServerSettingsView view,
            AdvServerSettingsModel model,
            IAdvServerSettingsService service,
            Utils utils,
            EventBoard eventBoard)
        {
            //subscribe to the even board
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;

            // Set the View and Model
            _view = view;
            _model = model;
            _service = service;

            // Hooking the constructor's model lets model changes reach the view even before
            // Initialize runs; Initialize and LoadDefaults later move this handler to whichever
            // model they swap in.
            _model.PropertyChanged += new PropertyChangedEventHandler(Model_PropertyChanged);
        }

        #region IEventBoardSubscriber Members

        /// <summary>
        /// Only TraceOnEventArgs is handled, and any other event type posted to the board is
        /// ignored here.
        /// </summary>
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


        #endregion

        #region Public Presenters
        /// <summary>
        /// Method to initialize presenter
        /// </summary>
        /// Date Created: May 23, 2011
        public void Initialize()
        {
            // Any exception, whether from the service or from a view setter, is caught and posted
            // to the event board as an Error trace instead of reaching the caller; fields already
            // copied to the view stay set.
            try
            {
                if (_service != null)
                {
                    //get settings from service
                    AdvServerSettingsModel advServerSettingsModel = new AdvServerSettingsModel();
                    // A null result leaves the current model, its handler and the view untouched.
                    advServerSettingsModel = _service.LoadRecord();
                    //set data
                    if (advServerSettingsModel != null)
                    {
                        //set our model
                        _model.PropertyChanged -= new PropertyChangedEventHandler(Model_PropertyChanged);
                        // The handler is removed before the swap so the old model can no longer
                        // update the view; a delegate built from the same method and target
                        // compares equal, so this removal matches the one added earlier.
                        _model = advServerSettingsModel;
                        // After the new model is hooked, every field is copied to the view one by
                        // one, because swapping the instance raises no property change events.
                        _model.PropertyChanged += new PropertyChangedEventHandler(Model_PropertyChanged);
                        //set our view
                        _view.CheckWinsockInt = _model.CheckWinsockInt;
                        _view.EchoHeartbeat = _model.EchoHeartbeat;
                        _view.EncryptionType = _model.EncryptionType;
                        _view.EncryptionTypeSelected = _model.EncryptionTypeSelected;
                        _view.EndPortNum = _model.EndPortNum;
                        _view.ExpiredQueue = _model.ExpiredQueue;
                        _view.HeartbeatInterval = _model.HeartbeatInterval;
                        _view.LimitHubPortRange = _model.LimitHubPortRange;
                        _view.MessageServerID = _model.MessageServerID;
                        _view.MessageServerIDSelected = _model.MessageServerIDSelected;
                        _view.MissedHeartbeat = _model.MissedHeartbeat;
                        _view.MissedHeartbeatSelected = _model.MissedHeartbeatSelected;
                        _view.PollInterval = _model.PollInterval;
                        _view.StartPortNum = _model.StartPortNum;
                        _view.TimetoRetry = _model.TimetoRetry;
                        _view.UseCompression = _model.UseCompression;
                        _view.UseEncryption = _model.UseEncryption;
                    }
                }
            }
            catch (Exception ex)
            {
                //post an event
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("AdvServerSettingsPresenter", "Initialize - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Method to load presenter defaults
        /// </summary>
        /// Date Created: June 23, 2011
        public void LoadDefaults()
        {
            // This follows the same swap-and-copy sequence as Initialize, but the model comes from
            // the service's defaults record; this presenter writes those values only through Save.
            try
            {
                if (_service != null)
                {
                    AdvServerSettingsModel advServerSettingsModel = new AdvServerSettingsModel();
                    advServerSettingsModel = _service.LoadRecordDefaults();
                    //set data
                    if (advServerSettingsModel != null)
                    {
                        //set our model
                        _model.PropertyChanged -= new PropertyChangedEventHandler(Model_PropertyChanged);
                        _model = advServerSettingsModel;
                        _model.PropertyChanged += new PropertyChangedEventHandler(Model_PropertyChanged);
                        //set our view
                        _view.CheckWinsockInt = _model.CheckWinsockInt;
                        _view.EchoHeartbeat = _model.EchoHeartbeat;
                        _view.EncryptionType = _model.EncryptionType;
                        _view.EncryptionTypeSelected = _model.EncryptionTypeSelected;
                        _view.EndPortNum = _model.EndPortNum;
                        _view.ExpiredQueue = _model.ExpiredQueue;
                        _view.HeartbeatInterval = _model.HeartbeatInterval;
                        _view.LimitHubPortRange = _model.LimitHubPortRange;
                        _view.MessageServerID = _model.MessageServerID;
                        _view.MessageServerIDSelected = _model.MessageServerIDSelected;
                        _view.MissedHeartbeat = _model.MissedHeartbeat;
                        _view.MissedHeartbeatSelected = _model.MissedHeartbeatSelected;
                        _view.PollInterval = _model.PollInterval;
                        _view.StartPortNum = _model.StartPortNum;
                        _view.TimetoRetry = _model.TimetoRetry;
                        _view.UseCompression = _model.UseCompression;
                        _view.UseEncryption = _model.UseEncryption;
                    }
                }
            }
            catch (Exception ex)
            {
                //post an event
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("AdvServerSettingsPresenter", "LoadDefaults - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Method to save the model
        /// </summary>
        /// Date Created: May 23, 2011
        public Boolean Save()
        {
            // When the view reports no edits, the method returns false without touching the model
            // or the service; true only means SaveRecord was reached, and since nothing here
            // catches exceptions, a failure in the copy or in the service reaches the caller.
            if(!_view.IsDirty)
            {
                return false;
            }

            // MessageServerID, EncryptionType and MissedHeartbeat are not copied back, so they
            // only flow from model to view, while their Selected counterparts are saved; each
            // assignment here may raise PropertyChanged, which writes the same value back to the
            // view.
            _model.CheckWinsockInt = _view.CheckWinsockInt;
            _model.EchoHeartbeat = _view.EchoHeartbeat;
            _model.EncryptionTypeSelected = _view.EncryptionTypeSelected;
            _model.EndPortNum = _view.EndPortNum;
            _model.ExpiredQueue = _view.ExpiredQueue;
            _model.HeartbeatInterval = _view.HeartbeatInterval;
            _model.LimitHubPortRange = _view.LimitHubPortRange;
            _model.MessageServerIDSelected = _view.MessageServerIDSelected;
            _model.MissedHeartbeatSelected = _view.MissedHeartbeatSelected;
            _model.PollInterval = _view.PollInterval;
            _model.StartPortNum = _view.StartPortNum;
            _model.TimetoRetry = _view.TimetoRetry;
            _model.UseCompression = _view.UseCompression;
            _model.UseEncryption = _view.UseEncryption;

            _service.SaveRecord(_model);
            return true;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Method to update the view when the model is changed.
        /// </summary>
        /// Date Created: May 23, 2011
        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // The match is on the exact property name string, and any name not listed is
                // ignored, so a new model property needs a case here before its changes reach the
                // view.
                switch (e.PropertyName)
                {
                    case "MessageServerID":
                        _view.MessageServerID = _model.MessageServerID;
                        break;
                    case "MessageServerIDSelected":
                        _view.MessageServerIDSelected = _model.MessageServerIDSelected;
                        break;
                    
                    case "EncryptionType":
                        _view.EncryptionType = _model.EncryptionType;
                        break;
                    case "MissedHeartbeat":
                        _view.MissedHeartbeat = _model.MissedHeartbeat;
                        break;
                    case "PollInterval":
                        _view.PollInterval = _model.PollInterval;
                        break;
                    case "TimetoRetry":
                        _view.TimetoRetry = _model.TimetoRetry;
                        break;
                    case "CheckWinsockInt":
                        _view.CheckWinsockInt = _model.CheckWinsockInt;
                        break;
                    case "ExpiredQueue":
                        _view.ExpiredQueue = _model.ExpiredQueue;
                        break;
                    case "HeartbeatInterval":
                        _view.HeartbeatInterval = _model.HeartbeatInterval;
                        break;
                    case "StartPortNum":
                        _view.StartPortNum = _model.StartPortNum;
                        break;
                    case "EndPortNum":
                        _view.EndPortNum = _model.EndPortNum;
                        break;
                    case "MissedHeartbeatSelected":
                        _view.MissedHeartbeatSelected = _model.MissedHeartbeatSelected;
                        break;
                    case "EncryptionTypeSelected":
                        _view.EncryptionTypeSelected = _model.EncryptionTypeSelected;
                        break;
                    case "EchoHeartbeat":
                        _view.EchoHeartbeat = _model.EchoHeartbeat;
                        break;
                    case "LimitHubPortRange":
                        _view.LimitHubPortRange = _model.LimitHubPortRange;
                        break;
                    case "UseCompression":
                        _view.UseCompression = _model.UseCompression;
                        break;
                    case "UseEncryption":
                        _view.UseEncryption = _model.UseEncryption;
                        break;
                }
            }
            catch (Exception ex)
            {
                //post an event
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MessagingWorkstationSettingsPresenter", "Model_PropertyChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        #endregion
        /// <summary>
        /// Method to refresh the message server IDs.
        /// </summary>
        /// Date Created: May 23, 2011
        public void LoadMsgServerIDList()
        {
           // The list is assigned through the model rather than the view, so it reaches the view
           // through the MessageServerID case of Model_PropertyChanged if the model raises the
           // event for that name.
           _model.MessageServerID = _service.GetMessageServerIDs();

        }

    }
}
