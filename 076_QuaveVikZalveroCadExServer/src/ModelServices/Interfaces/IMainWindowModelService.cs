using System;
using QuaveVik.Zalvero.CadEx.Server.Models;

namespace QuaveVik.Zalvero.CadEx.Server.ModelServices.Interfaces
{
    /// <summary>
    /// Reads each setting by its key and saves it from the model.
    /// </summary>
    public interface IMainWindowModelService
    {
        void SaveLoginID(MainWindowModel mainWindowModel);
        string GetLoginID(string key);
        void SaveMpsDataDirectory(MainWindowModel mainWindowModel);
        string GetMpsDataDirectory(string key);
        void SaveDepFileDirectory(MainWindowModel mainWindowModel);
        string GetDepFileDirectory(string key);
        void SaveExeFileDirectory(MainWindowModel mainWindowModel);
        string GetExeFileDirectory(string key);
        void SaveMelmeDorToZALVEROCloseActionCode(MainWindowModel mainWindowModel);
        string GetMelmeDorToZALVEROCloseActionCode(string key);
        void SaveIsDebugInbound(MainWindowModel mainWindowModel);
        bool GetIsDebugInbound(string key);
        void SaveIsDebugOutbound(MainWindowModel mainWindowModel);
        bool GetIsDebugOutbound(string key);
        void SaveIsDebugMdb(MainWindowModel mainWindowModel);
        bool GetIsDebugMdb(string key);
        void SaveIsDebugInternalChat(MainWindowModel mainWindowModel);
        bool GetIsDebugInternalChat(string key);
    }
}
