/*
 * Edits the agency configuration for one message server and module. Initialize records the two ids
 * and fills the view's console theme list, configuration and agency list from the service. Save,
 * Delete and LoadRecord then each build a key in the model from the stored ids plus the view's
 * current FieldOpsConfig and selected agency, and pass it to the service. Save and Delete act only
 * on a dirty view, while LoadRecord refuses to run on one, so unsaved edits are not overwritten.
 * Failures in Initialize are posted to the event board as trace writes.
 */
using System;
using System.Collections.Generic;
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
    public class FieldOpsAgencyConfigPresenter : IEventBoardSubscriber
    {
        private EventBoard _eventBoard;
        private bool _traceOn;

        private IFieldOpsAgencyConfigView _view;
        private FieldOpsAgencyConfigModel _model;
        private IFieldOpsAgencyConfigService _service;
        private Utils _utils;
        /// <summary>
        /// Set by Initialize and reused as part of the key by Save, Delete and LoadRecord; the
        /// value stays empty until Initialize runs.
        /// </summary>
        private string _messageServerID = string.Empty;
        private string _moduleID = string.Empty;

        /// <summary>
        /// eventBoard must not be null: the constructor subscribes on it directly, and every trace
        /// write in this class posts to it without a check.
        /// </summary>
        public FieldOpsAgencyConfigPresenter(IFieldOpsAgencyConfigView view, FieldOpsAgencyConfigModel model, IFieldOpsAgencyConfigService service, Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;

            _view = view;
            _model = model;
            _service = service;
            _model.PropertyChanged += Model_PropertyChanged;
        }


        /// <summary>
        /// Only TraceOnEventArgs is acted on; any other posted event is ignored.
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

        /// <summary>
        /// The ids are stored before the service call, so they are kept even if loading throws. A
        /// missing record leaves the view unchanged and posts an error trace.
        /// </summary>
        public void Initialize(string messageServerID, string moduleID)
        {
            try
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("FieldOpsAgencyConfigPresenter", "Initialize - MessageServerID - ", messageServerID + " module ID - " + moduleID, TraceLevel.Info));

                _messageServerID = messageServerID;
                _moduleID = moduleID;

                FieldOpsAgencyConfigModel modelCheck = null;
                modelCheck = _service.LoadRecord(messageServerID, moduleID);
                if (modelCheck != null)
                {
                    // A null ConsoleThemeList or AgencyList throws here, and the catch block turns
                    // that into an error trace.
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("FieldOpsAgencyConfigPresenter", "Initialize -  ", "Console Theme Count - " + modelCheck.ConsoleThemeList.Count.ToString(), TraceLevel.Info));

                    _view.ConsoleThemeList = modelCheck.ConsoleThemeList;
                    _view.FieldOpsConfig = modelCheck.FieldOpsConfig;

                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("FieldOpsAgencyConfigPresenter", "Initialize -  ", "Agency List Count - " + modelCheck.AgencyList.Count.ToString(), TraceLevel.Info));

                    _view.AgencyList = modelCheck.AgencyList;
                }
                else
                {
                    // error
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("FieldOpsAgencyConfigPresenter", "Initialize - Error - ", "Unable to find a config model", TraceLevel.Error));
                }
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("FieldOpsAgencyConfigPresenter", "Initialize - Exception", exception.ToString(), TraceLevel.Error));
            }
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                switch (e.PropertyName)
                {
                    case "MessageServerID":
                        break;
                    case "ModuleID":
                        break;
                    case "FieldOpsConfig":
                        break;
                    case "ConsoleThemeList":
                        break;
                    case "AgencyList":
                        break;
                    case "UsePoliceConfig":
                        break;
                    case "UseFireConfig":
                        break;
                    case "UseEMSConfig":
                        break;
                    default:
                        break;
                }
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("FieldOpsAgencyConfigPresenter", "Model_PropertyChanged - Exception", exception.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Returns false without calling the service when nothing is dirty; otherwise it returns
        /// the service's own result.
        /// </summary>
        public bool Save()
        {
            if (!_view.IsDirty)
            {
                return false;
            }

            _model.FieldOpsConfig = _view.FieldOpsConfig;
            _model.ModuleID = _moduleID;
            _model.MessageServerID = _messageServerID;
            _model.AgencyIDSelected = _view.AgencyIDSelected;

            return _service.SaveRecord(_model);
        }

        /// <summary>
        /// Builds the same key as Save but passes the model to DeleteRecord. A clean view returns
        /// false and deletes nothing.
        /// </summary>
        public bool Delete()
        {
            bool retCode = false;

            if (!_view.IsDirty)
            {
                return retCode;
            }

            _model.FieldOpsConfig = _view.FieldOpsConfig;
            _model.ModuleID = _moduleID;
            _model.MessageServerID = _messageServerID;
            _model.AgencyIDSelected = _view.AgencyIDSelected;

            retCode = _service.DeleteRecord(_model);

            return retCode;
        }

        /// <summary>
        /// The dirty check is the reverse of Save's: with unsaved edits this returns false and
        /// touches neither the model nor the view.
        /// </summary>
        public bool LoadRecord()
        {
            bool returnVal = false;

            if (_view.IsDirty)
            {
                // un saved data, return false
                return false;
            }

            _model.FieldOpsConfig = _view.FieldOpsConfig;
            _model.ModuleID = _moduleID;
            _model.MessageServerID = _messageServerID;
            _model.AgencyIDSelected = _view.AgencyIDSelected;

            FieldOpsAgencyConfigModel modelCheck = null;
            // This overload takes the whole model as the key, not the two ids that Initialize
            // passes.
            modelCheck = _service.LoadRecord(_model);
            if (modelCheck != null)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("FieldOpsAgencyConfigPresenter", "LoadRecord", "ConsoleThemeList Count = " + modelCheck.ConsoleThemeList.Count.ToString(), TraceLevel.Info));

                // The loaded object replaces the presenter's model, so later Save and Delete calls
                // write into it.
                _model = modelCheck;
                _view.ConsoleThemeList = modelCheck.ConsoleThemeList;
                _view.FieldOpsConfig = modelCheck.FieldOpsConfig;

                _eventBoard.PostEvent(this, new TraceWriteEventArgs("FieldOpsAgencyConfigPresenter", "LoadRecord", "AgencyList Count = " + modelCheck.AgencyList.Count.ToString(), TraceLevel.Info));

                _view.AgencyList = modelCheck.AgencyList;
                returnVal = true;
            }

            // True only when the service returned a record.
            return returnVal;
        }

        public void OnDeviceIDDescChanged(string deviceIDDesc)
        {

        }
    }
}
