/*
 * Mediates between the host settings view, its model and a service, and shares login and trace
 * state with other parts of the program over an EventBoard. Initialize reads the saved setup
 * record into the view and fills the MPS path from a startup-path file. The view's On...Changed
 * callbacks write single values into the model, and Model_PropertyChanged turns some model changes
 * into board events, view updates or a rewritten startup-path file. Save copies edited values back
 * to the model and hands it to the service, while incoming board events update private trace and
 * login fields.
 */
using System;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using System.Diagnostics;
using System.ComponentModel;
using global::QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.HOST.INTERFACES;
using global::QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.HOST;
using global::QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.HOST.INTERFACES;
using global::QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs;
using global::QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.Helpers;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.PRESENTERS.HOST
{
	/// <summary>
	/// Implements IEventBoardSubscriber so the board can call EventBoard_EventPosted; only the
	/// five-argument constructor registers the instance with a board.
	/// </summary>
	public class HostPresenter : IEventBoardSubscriber
	{
		private EventBoard _eventBoard;
		/// <summary>
		/// Holds the last TraceOn value received from the board, set only by OnTraceOn.
		/// </summary>
		private bool _traceOn;
		private bool _isLoggedIn;
		/// <summary>
		/// Last personnel ID from a login event; stays empty until the first Hub2HubLoginEventArgs
		/// arrives.
		/// </summary>
		private string _personnelID = string.Empty;

		private IHostView _view;
		private HostModel _model;
		private IHostService _service;
		private Utils _utils;

        /// <summary>
        /// Reads and writes the startup-path file that stores the MPS path; both constructors
        /// create it and nothing here reassigns it.
        /// </summary>
        private StartupPathHelper _startupPathHelper;
		
		/// <summary>
		/// Only this constructor subscribes to the board and keeps a service, so only presenters
		/// built here can load the saved record and post events.
		/// </summary>
		public HostPresenter(IHostView view, HostModel model, IHostService service, Utils utils, EventBoard eventBoard)
		{
			_eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _utils = utils;

            _startupPathHelper = new StartupPathHelper();

			_view = view;
			_model = model;
			_service = service;

			_model.PropertyChanged += new PropertyChangedEventHandler(Model_PropertyChanged);
		}

        
        public Utils Utils
        {
            get { return _utils; }
            set { _utils = value; }
        }


        /// <summary>
        /// Leaves _eventBoard, _service and _utils null and does not subscribe, so Initialize only
        /// fills MpsPath and the board-posting cases in Model_PropertyChanged are skipped by their
        /// null checks.
        /// </summary>
        public HostPresenter(IHostView view, HostModel model)
        {
            _startupPathHelper = new StartupPathHelper();
            
            _view = view;
            _model = model;
            
            _model.PropertyChanged += new PropertyChangedEventHandler(Model_PropertyChanged);
        }
		
		/// <summary>
		/// Dispatches on the runtime type of the event; any other EventArgs type is ignored.
		/// </summary>
		public void EventBoard_EventPosted(object sender, EventArgs e)
		{
			if (e is TraceOnEventArgs) {OnTraceOn(sender, (TraceOnEventArgs) e);}
			else if (e is Hub2HubLoginEventArgs) {OnLoginEvent(sender, (Hub2HubLoginEventArgs)e); }
		}
		
		protected void OnTraceOn(object sender, TraceOnEventArgs e)
		{
			_traceOn = e.TraceOn;
		}

		protected void OnLoginEvent(object sender, Hub2HubLoginEventArgs e)
		{
			_personnelID = e.PersonnelID;
			_isLoggedIn = e.IsLoggedIn;
		}
				
		//Initialize on form load, enter, and refresh
		public void Initialize()
		{
			try
			{
                if (_service != null)
                {
                    HostModel hostModel = null;
                    // Loads the setup record under a fixed key; a null result leaves the view's
                    // AutoStart, Tracing and login fields as they were.
                    hostModel = _service.LoadRecord("MBSETUP");
                    if (hostModel != null)
                    {
                        _view.AutoStart = hostModel.AutoStart;
                        _view.Tracing = hostModel.Tracing;
                        _view.PersonnelID = hostModel.PersonnelID;
                        _view.IsLoggedIn = hostModel.IsLoggedIn;
                    }
                    // Status is reset on every Initialize whenever a service exists, whether or
                    // not a record was found.
                    _view.InterfaceStatus = "Disconnected";

                      // MpsPath comes from the startup-path file, not from the record; when the
                      // file is absent the view gets an empty path.
                      if (_startupPathHelper != null)
                      {
                            //Populate MPS Path
                          if (_startupPathHelper.StartUpPathFileExists() == true)
                          {
                              _view.MpsPath = _startupPathHelper.MpsPath;
                          }
                          else
                          {
                              _view.MpsPath = string.Empty;
                          }
                      }
                }
                else
                {
                    // Same MpsPath fill as above, for presenters built without a service.
                    if (_startupPathHelper != null)
                    {
                        //Populate MPS Path
                        if (_startupPathHelper.StartUpPathFileExists() == true)
                        {
                            _view.MpsPath = _startupPathHelper.MpsPath;
                        }
                        else
                        {
                            _view.MpsPath = string.Empty;
                        }
                    }
                }
            }
			catch (Exception ex) {if (_eventBoard != null) _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "Initialize - Exception", ex.ToString(), TraceLevel.Error));}
		}

		//Model property changed - also raise service events
		private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			try
			{
				switch (e.PropertyName)
				{
					case "Tracing":
						// Tracing is posted as a bool: "Y" gives true and any other value, such as
						// "N" or "y", gives false.
						if (_eventBoard != null) _eventBoard.PostEvent(this, new TraceOnEventArgs((_model.Tracing == "Y" ? true : false)));
						break;
					case "InterfaceStatus":
						_view.InterfaceStatus = _model.InterfaceStatus;
						break;
                    	// Persists the new path at once by rewriting the startup-path file,
                    	// independent of Save.
                    	case "MpsPath":
                            if (_startupPathHelper != null)
                            {
                                _startupPathHelper.CreateStartupPathFile(_model.MpsPath);
                            }
						break;
                        // PersonnelID and IsLoggedIn both post the current pair, so a change to
                        // either one broadcasts both values.
                        case "PersonnelID":
                            if (_eventBoard != null) _eventBoard.PostEvent(this, new Hub2HubLoginEventArgs(_model.PersonnelID, _model.IsLoggedIn));
                            break;
                        case "IsLoggedIn":
                            if (_eventBoard != null) _eventBoard.PostEvent(this, new Hub2HubLoginEventArgs(_model.PersonnelID, _model.IsLoggedIn));
                            break;
				}
			}
			catch (Exception ex) {if (_eventBoard != null) _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "Model_PropertyChanged - Exception", ex.ToString(), TraceLevel.Error));}
		}
				
		// return true if IsDirty==true mean changes have been saved
		public bool Save()
		{
			// Nothing is saved when the view reports no edits.
			if(!_view.IsDirty)
			{
				return false;
			}
			
			//Get current values from view
            _model.AutoStart = _view.AutoStart;
			// Only AutoStart, Tracing and PersonnelID are copied; if the model raises
			// PropertyChanged for these setters, Tracing and PersonnelID post trace and login
			// events before the record is written.
			_model.Tracing = _view.Tracing;
            _model.PersonnelID = _view.PersonnelID;
			
			//Save the record
			_service.SaveRecord(_model);
			// Returns true once SaveRecord returns; there is no try block here, so an exception
			// from SaveRecord reaches the caller.
			return true;
		}
		
		//Event handler from view to properties
		//when autonomous events occur which don't come through view.Refresh
		public void OnTracingChanged(string traceOn)
		{
			// Each On...Changed handler writes one value to the model; only Tracing,
			// InterfaceStatus and MpsPath have cases in Model_PropertyChanged, so the AutoStart,
			// client and state setters go no further than the model.
			try
			{
				_model.Tracing = traceOn;
			}
			catch (Exception ex) {_eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnTracingChanged - Exception", ex.ToString(), TraceLevel.Error));}
		}

		public void OnAutoStartChanged(string autoStartOn)
		{
			try
			{
				_model.AutoStart = autoStartOn;
			}
			catch (Exception ex) {_eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnAutoStartChanged - Exception", ex.ToString(), TraceLevel.Error));}
		}

		public void OnInterfaceStatusChanged(string status)
		{
			try
			{
				_model.InterfaceStatus = status;
			}
			catch (Exception ex) {_eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnInterfaceStatusChanged - Exception", ex.ToString(), TraceLevel.Error));}
		}
		
		public void OnClientTypeChanged(string type)
		{
			try
			{
				_model.ClientType = type;
			}
			catch (Exception ex) {_eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnClientTypeChanged - Exception", ex.ToString(), TraceLevel.Error));}
		}
		
		public void OnClientFormatChanged(string format)
		{
			try
			{
				_model.ClientFormat = format;
			}
			catch (Exception ex) {_eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnClientFormatChanged - Exception", ex.ToString(), TraceLevel.Error));}
		}
		
		public void OnClientVersionChanged(string version)
		{
			try
			{
				_model.ClientVersion = version;
			}
			catch (Exception ex) {_eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnClientVersionChanged - Exception", ex.ToString(), TraceLevel.Error));}
		}
		
		public void OnStateProtocolChanged(string protocol)
		{
			try
			{
				_model.StateProtocol = protocol;
			}
			catch (Exception ex) {_eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnStateProtocolChanged - Exception", ex.ToString(), TraceLevel.Error));}
		}
		
		public void OnStateVersionChanged(string version)
		{
			try
			{
				_model.StateVersion = version;
			}
			catch (Exception ex) {_eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnStateVersionChanged - Exception", ex.ToString(), TraceLevel.Error));}
		}
		
		
		public void OnMpsPathChanged(string mpsPath)
		{
			try
			{
				// Goes on through the MpsPath case of Model_PropertyChanged, which rewrites the
				// startup-path file.
				_model.MpsPath = mpsPath;
			}
			catch (Exception ex) {_eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnMpsPathChanged - Exception", ex.ToString(), TraceLevel.Error));}
		}
	} //end PresenterClass

} //end namespace
