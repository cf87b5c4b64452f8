/*
 * Presents the cross-agency regions screen. Initialize copies a loaded record into the view, and
 * RefreshRegions and RefreshHubIDs replace the model's lookup lists from the service.
 * Model_PropertyChanged mirrors each listed model property onto the view of the same name. Save
 * pulls edited values from the view into the model, saves them and writes the returned region and
 * hub lists back to the view, while board events only update the trace flag.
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
	public class XARegionsPresenter : IEventBoardSubscriber
	{
		private EventBoard _eventBoard;
		private bool _traceOn;
		
		private IXARegionsView _view;
		private XARegionsModel _model;
		private IXARegionsService _service;
		private Utils _utils;
		
		public XARegionsPresenter(IXARegionsView view, XARegionsModel model, IXARegionsService service, Utils utils, EventBoard eventBoard)
		{
			_eventBoard = eventBoard;
			_eventBoard.AddSubscriber(this);

			_utils = utils;

			_view = view;
			_model = model;
			_service = service;

			_model.PropertyChanged += new PropertyChangedEventHandler(Model_PropertyChanged);
		}
		
		/// <summary>
		/// Registered on the board in the constructor; only TraceOnEventArgs is handled.
		/// </summary>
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
					XARegionsModel xarModel = null;
					// A null record leaves the view untouched; the loaded record fills the view
					// but does not replace _model.
					xarModel = _service.LoadRecord();
					if(xarModel != null)
					{
						_view.Active = xarModel.Active;
						
						_view.RegionCode = xarModel.RegionCode;
						_view.RegionCodeSelected = xarModel.RegionCodeSelected;
						_view.RegionDescription = xarModel.RegionDescription;

						_view.OriginatingHubAgencyID = xarModel.OriginatingHubAgencyID;
						_view.OriginatingHubAgencyIDSelected = xarModel.OriginatingHubAgencyIDSelected;
					}
				}
			}
			catch (Exception ex) {_eventBoard.PostEvent(this, new TraceWriteEventArgs("RegionCodePresenter", "Initialize - Exception", ex.ToString(), TraceLevel.Error));}
		}
		
		public void RefreshRegions()
		{
			// No try block or service check here; a null result keeps the current list, and a
			// non-null one reaches the view through the RegionCode case when the model raises
			// PropertyChanged.
			SortedDictionary<string,CrossRegionCodes> regionCodes = _service.RefreshRegionCodes();
			if(regionCodes != null)
			{
				_model.RegionCode = regionCodes;
			}
			
		}
		
		public void RefreshHubIDs()
		{
			// Same pattern for hub IDs, which reach the view through the OriginatingHubAgencyID
			// case.
			SortedDictionary<string,CrossAgencyCodes> hubIDs = _service.RefreshHubIDs();
			if(hubIDs != null)
			{
				_model.OriginatingHubAgencyID = hubIDs;
			}
		}

		//Model property changed
		private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			try
			{
				// Each case copies one model property to the view property of the same name; other
				// property names are ignored.
				switch (e.PropertyName)
				{
					case "RegionCode":
						_view.RegionCode = _model.RegionCode;
						break;
					case "RegionCodeSelected":
						_view.RegionCodeSelected = _model.RegionCodeSelected;
						break;
					case "RegionDescription":
						_view.RegionDescription = _model.RegionDescription;
						break;
					case "OriginatingHubAgencyID":
						_view.OriginatingHubAgencyID = _model.OriginatingHubAgencyID;
						break;
					case "OriginatingHubAgencyIDSelected":
						_view.OriginatingHubAgencyIDSelected = _model.OriginatingHubAgencyIDSelected;
						break;
					case "Active":
						_view.Active = _model.Active;
						break;
				}
			}
			catch (Exception ex) {_eventBoard.PostEvent(this, new TraceWriteEventArgs("RegionCodePresenter", "Model_PropertyChanged - Exception", ex.ToString(), TraceLevel.Error));}
		}
	
		
		// return true if IsDirty==true mean changes have been saved
		public bool Save()
		{
			// An unedited view skips the save and returns false.
			if(!_view.IsDirty)
			{
				return false;
			}

			//Get current values from view
			_model.RegionCode = _view.RegionCode;
			_model.RegionCodeSelected = _view.RegionCodeSelected;
			_model.RegionDescription = _view.RegionDescription;
			_model.OriginatingHubAgencyID = _view.OriginatingHubAgencyID;
			_model.OriginatingHubAgencyIDSelected = _view.OriginatingHubAgencyIDSelected;
			_model.Active = _view.Active;

			// The service returns a saved model whose RegionCode and OriginatingHubAgencyID lists
			// then replace the view's lists.
			XARegionsModel model = _service.SaveRecord(_model);
			if(model != null)
			{
				_view.RegionCode = model.RegionCode;
				_view.OriginatingHubAgencyID = model.OriginatingHubAgencyID;
			}
			// True only when SaveRecord returned a model.
			return model != null;
		}
		
	} //end PresenterClass
	
} //end namespace
