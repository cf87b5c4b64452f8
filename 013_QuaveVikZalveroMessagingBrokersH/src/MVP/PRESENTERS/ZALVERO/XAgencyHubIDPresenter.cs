/*
 * Presents the message-server hub ID screen. Initialize loads a record and copies the server ID
 * list, the selection and the hub designations to the view. LoadDefaults looks up the default hub
 * designation for the server selected in the view, and GetMsgServerIDList refreshes the server
 * list in the model, which Model_PropertyChanged mirrors to the view. Save writes four view values
 * into the model, saves it and refreshes the view from the result.
 */
using System;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using System.Diagnostics;
using System.ComponentModel;
using global::QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO.INTERFACES;
using global::QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using global::QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO.INTERFACES;


namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.PRESENTERS.ZALVERO
{
	public class XAgencyHubIDPresenter : IEventBoardSubscriber
	{
		private EventBoard _eventBoard;
		private bool _traceOn;
		
		private IXAgencyHubIDView _view;
		private XAgencyHubIDModel _model;
		private IXAgencyHubIDService _service;
		private Utils _utils;
		
		public XAgencyHubIDPresenter(IXAgencyHubIDView view, XAgencyHubIDModel model, IXAgencyHubIDService service, Utils utils, EventBoard eventBoard)
		{
			_eventBoard = eventBoard;
			_eventBoard.AddSubscriber(this);

			_utils = utils;

			_view = view;
			_model = model;
			_service = service;

			_model.PropertyChanged += new PropertyChangedEventHandler(Model_PropertyChanged);
		}
		
		public void EventBoard_EventPosted(object sender, EventArgs e)
		{
			if (e is TraceOnEventArgs) {OnTraceOn(sender, (TraceOnEventArgs) e);}
		}

		protected void OnTraceOn(object sender, TraceOnEventArgs e)
		{
			_traceOn = e.TraceOn;
		}
				
		//Initialize on form load, enter, and refresh
		public string Initialize()
		{
			// Nothing below assigns rv, so callers always get an empty string.
			string rv = string.Empty;
			try
			{
				if(_service != null)
				{
					XAgencyHubIDModel xahModel = null;
					xahModel = _service.LoadRecord("");
					// A null record leaves the view untouched.
					if(xahModel != null)
					{
						_view.MessageServerID = xahModel.MessageServerID;
						_view.MessageServerIDSelected = xahModel.MessageServerIDSelected;
						_view.HubDesignation = xahModel.HubDesignation;
						_view.HubDesignations = xahModel.HubDesignations;
					}
				}
			}
			catch (Exception ex) {_eventBoard.PostEvent(this, new TraceWriteEventArgs("XAgencyHubIDPresenter", "Initialize - Exception", ex.ToString(), TraceLevel.Error));}
			return rv;

		}


		public void LoadDefaults()
		{
			XAgencyHubIDModel hubModel = null;
			try
			{
				// The selection is copied to the model first so the lookup uses the view's current
				// choice, trimmed of surrounding spaces.
				_model.MessageServerIDSelected = _view.MessageServerIDSelected;
				
				if(_service != null)
				{
					hubModel = _service.LoadRecordDefaults(_model.MessageServerIDSelected.Trim());
				}
				// Only HubDesignation is taken from the defaults record; any exception in this
				// method is posted to the board as an error trace.
				_view.HubDesignation = hubModel.HubDesignation;  
			}
			catch (Exception ex) {_eventBoard.PostEvent(this, new TraceWriteEventArgs("XAgencyHubIDPresenter", "LoadDefaults - Exception", ex.ToString(), TraceLevel.Error));}
		}

		//Model property changed
		private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			try
			{
				// Maps four model properties to view properties of the same name; other names are
				// ignored.
				switch (e.PropertyName)
				{
					case "MessageServerID":
						_view.MessageServerID = _model.MessageServerID;
						break;
					case "MessageServerIDSelected":
						_view.MessageServerIDSelected = _model.MessageServerIDSelected;
						break;
					case "HubDesignation":
						_view.HubDesignation = _model.HubDesignation;
						break;
					case "HubDesignations":
						_view.HubDesignations = _model.HubDesignations;
						break;
				}
			}
			catch (Exception ex) {_eventBoard.PostEvent(this, new TraceWriteEventArgs("XAgencyHubIDPresenter", "Model_PropertyChanged - Exception", ex.ToString(), TraceLevel.Error));}
		}


		public void GetMsgServerIDList()
		{
			// The new list reaches the view through the MessageServerID case when the model raises
			// PropertyChanged.
			_model.MessageServerID = _service.GetMsgSvrHubIDList();
		}
				
		// return true if IsDirty==true mean changes have been saved
		public bool Save()
		{
			// No save when the view has no edits.
			if(!_view.IsDirty)
			{
				return false;
			}
			//Get current values from view
			_model.MessageServerIDSelected = _view.MessageServerIDSelected;
			_model.HubDesignation = _view.HubDesignation;
			_model.MessageServerID = _view.MessageServerID;
			_model.HubDesignations = _view.HubDesignations;
	
			//Save the record and Load the updated model and view
			XAgencyHubIDModel model = _service.SaveRecord(_model);
			if(model != null)
			{
				_view.MessageServerID = model.MessageServerID;
				_view.MessageServerIDSelected = model.MessageServerIDSelected;
				_view.HubDesignations = model.HubDesignations;
			}
			// Returns true for any dirty view once SaveRecord returns, whether or not it returned
			// a model.
			return true;
		}

	} //end PresenterClass

} //end namespace
