/*
 * Presents one agency-code record. Initialize loads the record through the service and copies each
 * field onto the view. From then on, every PropertyChanged the model raises is pushed to the
 * matching view property. Save works the other way: it copies view values into the model, which
 * echoes them back to the view through the same handler, then hands the model to the service and
 * writes the two code lists from the service's result back onto the view. The two Refresh methods
 * replace those lists in the model, and the handler carries them on to the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.PRESENTERS.ZALVERO
{
    public class AgencyCodePresenter : IEventBoardSubscriber
    {
        #region Fields

        /// <summary>
        /// Shared board. The constructor registers this presenter on it, and exceptions from
        /// loading and from the model handler are posted back to it as error traces.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// Last trace flag received from the board through TraceOnEventArgs.
        /// </summary>
        private bool _traceOn;

        private IXAgencyCodeView _view;
        /// <summary>
        /// Save and both Refresh methods write into this model, and its change event carries those
        /// writes to the view.
        /// </summary>
        private XAgencyCodeModel _model;
        private IAgencyCodeService _service;
        private Utils _utils;
        

        #endregion Fields

        #region Constructor

        public AgencyCodePresenter(IXAgencyCodeView view, XAgencyCodeModel model, IAgencyCodeService service, Utils utils,
                         EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            eventBoard.AddSubscriber(this);


            _utils = utils;

            _view = view;
            _model = model;
            _service = service;

            // After this point, any change to a property named in Model_PropertyChanged reaches
            // the view, including changes made by Save and the Refresh methods.
            _model.PropertyChanged += new PropertyChangedEventHandler(Model_PropertyChanged);
        }

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// Only TraceOnEventArgs is acted on; any other event type posted to the board is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TraceOnEventArgs)
                OnTraceOn(sender, ((TraceOnEventArgs)(e)));
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        public void Initialize()
        {
            try
            {
                // If there is no service, or LoadRecord returns null, nothing is loaded and the
                // view keeps its current values.
                if (_service != null)
                {
                    XAgencyCodeModel model = null;
                    model = _service.LoadRecord();

                    if (model != null)
                    {
                        // Values come from the freshly loaded record, not from _model, so _model
                        // is left unchanged and raises no change events here.
                        _view.Active = model.Active;

                        _view.AgencyCode = model.AgencyCode;

                        _view.AgencyCodeSelected = model.AgencyCodeSelected;

                        _view.AgencyDescription = model.AgencyDescription;

                        _view.NWAgency = model.NWAgency;

                        _view.OriginatingHubAgencyID = model.OriginatingHubAgencyID;

                        _view.OriginatingHubAgencyIDSelected = model.OriginatingHubAgencyIDSelected;

                    }
                }
            }
            catch (Exception ex)
            {
                // An exception part-way through filling the view is traced and swallowed, so
                // fields set before it keep their new values and later ones keep their old values.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("AgencyCodePresenter", "Initialize - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // Names are matched as exact strings, so a property name not listed here leaves
                // the view unchanged.
                switch (e.PropertyName)
                {
                    case "AgencyCode":
                        _view.AgencyCode = _model.AgencyCode;
                        break;

                    case "AgencyCodeSelected":
                        _view.AgencyCodeSelected = _model.AgencyCodeSelected;
                        break;

                    case "AgencyDescription":
                        _view.AgencyDescription = _model.AgencyDescription;
                        break;

                    case "OriginatingHubAgencyID":
                        _view.OriginatingHubAgencyID = _model.OriginatingHubAgencyID;
                        break;

                    case "OriginatingHubAgencyIDSelected":
                        _view.OriginatingHubAgencyIDSelected = _model.OriginatingHubAgencyIDSelected;
                        break;


                    case "NWAgency":
                        _view.NWAgency = _model.NWAgency;
                        break;

                    case "Active":
                        _view.Active = _model.Active;
                        break;
                }
            }
            catch (Exception ex)
            {                
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("AgencyCodePresenter", "Model_PropertyChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

        }

        public bool Save()
        {
            // Returns false without touching the model or the service when the view reports no
            // edits.
            if (!_view.IsDirty)
                return false;

            // Each assignment can raise PropertyChanged, which Model_PropertyChanged writes
            // straight back to the same view property.
            _model.AgencyCode = _view.AgencyCode;

            _model.AgencyCodeSelected = _view.AgencyCodeSelected;

            _model.AgencyDescription = _view.AgencyDescription;

            _model.OriginatingHubAgencyID = _view.OriginatingHubAgencyID;

            _model.OriginatingHubAgencyIDSelected = _view.OriginatingHubAgencyIDSelected;

            _model.Active = _view.Active;

            _model.NWAgency = _view.NWAgency;

            XAgencyCodeModel retSave = null;
            // This call and the lines after it are outside any try block, so a service exception
            // propagates to the caller of Save.
            retSave = _service.SaveRecord(_model);

            // Only the two code collections are taken back from the service's result; the other
            // view fields keep what the user entered.
            _view.AgencyCode = retSave.AgencyCode;

            _view.OriginatingHubAgencyID = retSave.OriginatingHubAgencyID;

            return true;
        }



        /// <summary>
        /// Calls service to get new AgencyCodes and updates model
        /// </summary>
        public void RefreshAgencyCodes()
        {
            SortedDictionary<string, CrossAgencyCodes> tmpAgencycodes = _service.RefreshAgencyIDs();

            // A null result keeps the existing agency codes; otherwise the new collection reaches
            // the view through the AgencyCode case of the handler.
            if (tmpAgencycodes != null)
            {
                _model.AgencyCode = tmpAgencycodes;
            }
        }

        /// <summary>
        /// Calls service to get new HubAgencyIDs and updates model
        /// </summary>
        public void RefreshHubIDs()
        {
            SortedDictionary<string, CrossAgencyCodes> tmpHubIDs = _service.RefreshHubIDs();

            // A null result keeps the existing hub IDs; otherwise the new collection reaches the
            // view through the OriginatingHubAgencyID case of the handler.
            if (tmpHubIDs != null)
            {
                _model.OriginatingHubAgencyID = tmpHubIDs;
            }
        }


        #endregion Public Methods


    }
}
