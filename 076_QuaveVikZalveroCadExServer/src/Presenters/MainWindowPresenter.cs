/*
 * A presenter that moves settings between a view, the settings service and MainWindowModel.
 * Initialize reads each setting from the service by a key equal to its property name and writes it
 * into the view. Save acts only when the view reports unsaved edits: it copies every view value
 * into the model, then asks the service to persist each one in turn. The presenter subscribes to
 * the model's change events when it is built. Every public entry point catches exceptions and
 * writes them to a trace source instead of rethrowing them.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using QuaveVik.Zalvero.CadEx.Server.Views.Interfaces;
using QuaveVik.Zalvero.CadEx.Server.Models;
using QuaveVik.Zalvero.CadEx.Server.ModelServices.Interfaces;

namespace QuaveVik.Zalvero.CadEx.Server.Presenters
{
    public class MainWindowPresenter
    {
        private TraceSource _traceLogSource;
        private IMainWindowView _view;
        private MainWindowModel _model;
        private IMainWindowModelService _service;

        public MainWindowPresenter(IMainWindowView view, MainWindowModel model, IMainWindowModelService service)
        {
            // SourceLevels.All lets every event level through this source's own filter. Where the
            // output actually goes depends on the listeners configured for the name
            // "TraceLogSource".
            _traceLogSource = new TraceSource("TraceLogSource", SourceLevels.All);

            _view = view;

            _model = model;
            // The subscription is made before the model is touched, so the assignments in Save
            // raise events into Model_PropertyChanged. It also ties the presenter's lifetime to
            // the model's for as long as the model holds the handler.
            _model.PropertyChanged += new PropertyChangedEventHandler(Model_PropertyChanged);

            _service = service;
        }


        /// <summary>
        /// The reads run in order, so if one getter throws, the settings after it keep their
        /// previous view values. The error is only logged, and callers cannot tell that loading was
        /// partial.
        /// </summary>
        public void Initialize()
        {
            try
            {
                _view.LoginID = _service.GetLoginID("LoginID");
                _view.MpsDataDirectory = _service.GetMpsDataDirectory("MpsDataDirectory");
                _view.DepFileDirectory = _service.GetDepFileDirectory("DepFileDirectory");
                _view.ExeFileDirectory = _service.GetExeFileDirectory("ExeFileDirectory");
                _view.MelmeDorToZALVEROCloseActionCode = _service.GetMelmeDorToZALVEROCloseActionCode("MelmeDorToZALVEROCloseActionCode");
                _view.IsDebugInbound = _service.GetIsDebugInbound("IsDebugInbound");
                _view.IsDebugOutbound = _service.GetIsDebugOutbound("IsDebugOutbound");
                _view.IsDebugMdb = _service.GetIsDebugMdb("IsDebugMdb");
                _view.IsDebugInternalChat = _service.GetIsDebugInternalChat("IsDebugInternalChat");
            }
            catch (Exception ex)
            {
                // For example, a failure logs event id 1 as "ClassName:MainWindowPresenter
                // MethodName:Initialize  Exception:" followed by the exception message. No stack
                // trace is included.
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "MainWindowPresenter", "MethodName", "Initialize", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// This receives the names raised by MainWindowModel. During Save, that means each non-null
        /// string and all four flags, in assignment order.
        /// </summary>
        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                switch (e.PropertyName)
                {
                    case "LoginID":
                        break;
                    case "MpsDataDirectory":
                        break;
                    case "DepFileDirectory":
                        break;
                    case "ExeFileDirectory":
                        break;
                    case "MelmeDorToZALVEROCloseActionCode":
                        break;
                    case "IsDebugInbound":
                        break;
                    case "IsDebugOutbound":
                        break;
                    case "IsDebugMdb":
                        break;
                    case "IsDebugInternalChat":
                        break;
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "MainWindowPresenter", "MethodName", "Model_PropertyChanged", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Returns true only if the view is dirty and all nine save calls complete. It returns
        /// false when nothing changed, and also when any step throws. The two cases look the same
        /// to the caller, but only the second is logged.
        /// </summary>
        public Boolean Save()
        {
            try
            {
                if (_view.IsDirty)
                {
                    // The whole model is filled before any save call, so each service method sees
                    // the complete new set of values. A null string from the view is stored here
                    // without raising a change event.
                    _model.LoginID = _view.LoginID;
                    _model.MpsDataDirectory = _view.MpsDataDirectory;
                    _model.DepFileDirectory = _view.DepFileDirectory;
                    _model.ExeFileDirectory = _view.ExeFileDirectory;
                    _model.MelmeDorToZALVEROCloseActionCode = _view.MelmeDorToZALVEROCloseActionCode;
                    _model.IsDebugInbound = _view.IsDebugInbound;
                    _model.IsDebugOutbound = _view.IsDebugOutbound;
                    _model.IsDebugMdb = _view.IsDebugMdb;
                    _model.IsDebugInternalChat = _view.IsDebugInternalChat;

                    // Each save receives the full model and persists one setting. If a later call
                    // throws, the earlier settings stay saved and the rest do not, and the view's
                    // IsDirty is not reset here.
                    _service.SaveLoginID(_model);
                    _service.SaveMpsDataDirectory(_model);
                    _service.SaveDepFileDirectory(_model);
                    _service.SaveExeFileDirectory(_model);
                    _service.SaveMelmeDorToZALVEROCloseActionCode(_model);
                    _service.SaveIsDebugInbound(_model);
                    _service.SaveIsDebugOutbound(_model);
                    _service.SaveIsDebugMdb(_model);
                    _service.SaveIsDebugInternalChat(_model);

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "MainWindowPresenter", "MethodName", "Save", "Exception", ex.Message);
                return false;
            }
        }

        public void OnLoginIDChanged()
        {
        }

        public void OnMpsDataDirectoryChanged()
        {
        }

        public void OnDepFileDirectoryChanged()
        {
        }

        public void OnExeFileDirectoryChanged()
        {
        }

        public void OnMelmeDorToZALVEROCloseActionCodeChanged()
        {
        }

        public void OnIsDebugInboundChanged()
        {
        }

        public void OnIsDebugOutboundChanged()
        {
        }

        public void OnIsDebugMdbChanged()
        {
        }

        public void OnIsDebugInternalChatChanged()
        {
        }
    }
}
