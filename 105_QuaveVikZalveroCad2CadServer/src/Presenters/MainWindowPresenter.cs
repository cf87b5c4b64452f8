using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using QuaveVik.Zalvero.Cad2Cad.Server.Models.Cad2Cad;
using QuaveVik.Zalvero.Cad2Cad.Server.ModelServices;
using QuaveVik.Zalvero.Cad2Cad.Server.Views.Interfaces;

namespace QuaveVik.Zalvero.Cad2Cad.Server.Presenters
{
    /// <summary>
    /// Loads and saves the Cad2Cad settings model for the main window, and hands it the MPS code lists and
    /// the edit-security check through the model service.
    /// </summary>
    public class MainWindowPresenter
    {
        private TraceSource _traceLogSource;
        private IMainWindowView _view;
        private Cad2CadConfig _model;
        private MainWindowModelService _service;

        public MainWindowPresenter(IMainWindowView view, Cad2CadConfig model, MainWindowModelService service)
        {
            _traceLogSource = new TraceSource("TraceLogSource", SourceLevels.All);
            _view = view;
            _model = model;
            _service = service;
        }

        /// <summary>
        /// The MPS installation folder the code lists and security are read from.
        /// </summary>
        public void SetExePath(string mpsFolder)
        {
            _service.MpsFolder = mpsFolder;
        }

        public Cad2CadConfig LoadModel()
        {
            _model = _service.LoadConfig();
            return _model;
        }

        public void SaveModel()
        {
            _service.SaveConfig(_model);
        }

        public void SaveSettingsRecord(string interfaceName, string enabledItems, string system, string extra1, string extra2, bool isActive, string count)
        {
            _service.SaveSettingsRecord(interfaceName, enabledItems, system, extra1, extra2, isActive, count);
        }

        public bool CheckEditSecurity(string userSecurity)
        {
            return _service.CheckEditSecurity(userSecurity);
        }

        public Dictionary<string, string> GetDefaultDataItems(string fileName, string codeType, string agencyCode)
        {
            return _service.GetCodes(fileName, codeType, agencyCode);
        }
    }
}
