/*
 * Presents the agency-to-region setup screen. Initialize asks the service for the region list
 * filtered by the model's ActiveOnly and ThisHubServerOnly flags, adopts the result as the model,
 * reloads the agency and region lookup lists and pushes them to the view. The filter handlers
 * change those flags so the next Initialize uses them, and Model_PropertyChanged mirrors model
 * properties to the view. Save hands the view's selections, region list, filters and add/delete
 * state to the service.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using System.Windows.Forms; 
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;
using System.Diagnostics;
using System.ComponentModel;
using global::QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO.INTERFACES;
using global::QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using global::QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO.INTERFACES;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.PRESENTERS.ZALVERO
{
	public class XAgencyRegionSetupPresenter : IEventBoardSubscriber
	{
		private EventBoard _eventBoard;
		private bool _traceOn;
		
		private IXARegionSetupView _view;
		private XAgencyRegionSetupModel _model;
		private IXARegionSetupService _service;
		private Utils _utils;
		
		public XAgencyRegionSetupPresenter(IXARegionSetupView view, XAgencyRegionSetupModel model, IXARegionSetupService service, Utils utils, EventBoard eventBoard)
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
		public void Initialize()
		{
			try
			{
				if(_service != null)
				{
					XAgencyRegionSetupModel xarModel = new XAgencyRegionSetupModel();
					// The filters are read from the current model before it is replaced, so flags
					// set by OnActiveOnlyChanged or OnThisHubServerOnlyChanged decide what is
					// loaded.
					xarModel = _service.LoadRecord(_model.ActiveOnly, _model.ThisHubServerOnly);
					if(xarModel != null)
					{
						// From here _model refers to the loaded instance, and the view is filled
						// by the explicit assignments below rather than through
						// Model_PropertyChanged.
						_model = xarModel;

						//reload the model data tied to the combo boxes on the view
						SortedDictionary<string,CrossAgencyCodes> agencyCodes = _service.LoadAgencyIDs();
						if (agencyCodes != null)  {_model.AgencyCode = agencyCodes;}
						

						SortedDictionary<string,CrossRegionCodes> regionCodesSorted = _service.LoadRegionCodes();
						if (regionCodesSorted != null)  {_model.RegionCode = regionCodesSorted;}
						

						// XARegionList is read from xarModel, which is the same object as _model
						// at this point.
						_view.AgencyCode = _model.AgencyCode;
						_view.RegionCode = _model.RegionCode;
						_view.XARegionList = xarModel.XARegionList;
					}
				}
			}
			catch (Exception ex) {_eventBoard.PostEvent(this, new TraceWriteEventArgs("XAgencyRegionSetupPresenter", "Initialize - Exception", ex.ToString(), TraceLevel.Error));}
		}
		

		//Model property changed
		private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			try
			{
				// Twelve model properties map one-to-one to view properties of the same name;
				// other names are ignored.
				switch (e.PropertyName)
				{
					case "RegionCode":
						_view.RegionCode = _model.RegionCode;
						break;
					case "RegionCodeSelected":
						_view.RegionCodeSelected = _model.RegionCodeSelected;
						break;
					case "AgencyCode":
						_view.AgencyCode = _model.AgencyCode;
						break;
					case "AgencyCodeSelected":
						_view.AgencyCodeSelected = _model.AgencyCodeSelected;
						break;
					case "XARegionList":
						_view.XARegionList = _model.XARegionList;
						break;
					case "XARegionSelected":
						_view.XARegionSelected = _model.XARegionSelected;
						break;
					case "ActiveOnly":
						_view.ActiveOnly = _model.ActiveOnly;
						break;
					case "ThisHubServerOnly":
						_view.ThisHubServerOnly = _model.ThisHubServerOnly;
						break;
					case "IsAgency":
						_view.IsAgency = _model.IsAgency;
						break;
					case "IsRegion":
						_view.IsRegion = _model.IsRegion;
						break;
					case "StateAdd":
						_view.StateAdd = _model.StateAdd;
						break;
					case "StateDelete":
						_view.StateDelete = _model.StateDelete;
						break;
				}
			}
			catch (Exception ex) {_eventBoard.PostEvent(this, new TraceWriteEventArgs("XAgencyRegionSetupPresenter", "Model_PropertyChanged - Exception", ex.ToString(), TraceLevel.Error));}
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
			_model.RegionCodeSelected = _view.RegionCodeSelected;
			// Selections, the region list, both filters, the add/delete state and the
			// agency/region flags are copied; the AgencyCode and RegionCode lookup lists are not.
			_model.AgencyCodeSelected = _view.AgencyCodeSelected;
			_model.XARegionList = _view.XARegionList;
			_model.XARegionSelected = _view.XARegionSelected;
			_model.ActiveOnly = _view.ActiveOnly;
			_model.ThisHubServerOnly = _view.ThisHubServerOnly;

			_model.StateAdd = _view.StateAdd;
			_model.StateDelete = _view.StateDelete;
			_model.IsAgency = _view.IsAgency;
			_model.IsRegion = _view.IsRegion;
		
			// The service's result is not used, so the view is not refreshed here and the method
			// returns true once SaveRecord returns.
			_service.SaveRecord(_model);
			
			return true;
		}

		
		//Event handler from view to properties
		//when autonomous events occur which don't come through view.Refresh
		public void OnActiveOnlyChanged(bool activeOnly)
		{
			// Only the model flag changes and nothing is reloaded; the new filter takes effect on
			// the next Initialize.
			try
			{
				_model.ActiveOnly = activeOnly;
			}
			catch (Exception ex) {_eventBoard.PostEvent(this, new TraceWriteEventArgs("XAgencyRegionSetupPresenter", "OnActiveOnlyChanged - Exception", ex.ToString(), TraceLevel.Error));}
		}


		public void OnThisHubServerOnlyChanged(bool thisHubServerOnly)
		{
			// Like OnActiveOnlyChanged, this only changes the flag for the next Initialize.
			try
			{
				_model.ThisHubServerOnly = thisHubServerOnly;
			}
			catch (Exception ex) {_eventBoard.PostEvent(this, new TraceWriteEventArgs("XAgencyRegionSetupPresenter", "OnThisHubServerOnlyChanged - Exception", ex.ToString(), TraceLevel.Error));}
		}

	} //end PresenterClass

} //end namespace
