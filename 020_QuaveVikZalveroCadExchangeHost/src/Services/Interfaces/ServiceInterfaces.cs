using System.Collections.Generic;
using System.Xml.Linq;
using QuaveVik.Zalvero.CadExchange.Host.Managers;
using QuaveVik.Zalvero.CadExchange.Host.Models;

namespace QuaveVik.Zalvero.CadExchange.Host.Services.Interfaces
{
    // The service interfaces that the presenters hold: the public members of each class that implements one.
    public interface IApplicationService
    {
        int GetPollingInterval(string key, List<XElement> configFile);
        int GetInitializeInterval(string key, List<XElement> configFile);
        string GetLoginID(string key, List<XElement> configFile);
        string GetMpsDataDirectory(string key, List<XElement> configFile);
        string GetDepFileDirectory(string key, List<XElement> configFile);
        string GetExeFileDirectory(string key, List<XElement> configFile);
        bool GetAutoStart(string key, List<XElement> configFile);
        bool GetDebug(string key, List<XElement> configFile);
        string GetDefaultConfigFile(string key, List<XElement> configFile);
    }

    public interface ICallResubmitService
    {
        bool SubmitCalls(CallResubmitModel callResubmitModel);
    }

    public interface ICallTriggerService
    {
        bool GetCallTrigger(string key, List<XElement> configFile);
        void SaveCallTriggers(CallTriggerModel callTriggerModel, ConfigurationManager configManager, List<XElement> callTriggerSettings, string exportID);
    }

    public interface IDisplayCallListService
    {
        bool GetDisplayCallList(string key, List<XElement> configFile);
        void SaveDisplayCallList(DisplayCallListModel displayCallListModel, ConfigurationManager configManager, List<XElement> interfaceSettings);
    }

    public interface IDisplayMessageService
    {
        bool GetDisplayMessage(string key, List<XElement> configFile);
        void SaveDisplayMessage(DisplayMessageModel displayMessageModel, ConfigurationManager configManager, List<XElement> interfaceSettings);
    }

    public interface IExportDefinitionsService
    {
        bool GetExportTrigger(string key, XElement configFile);
        string GetConfigID(string key, XElement configFile);
        string GetConfigType(string key, XElement configFile);
        void SaveExportSettings(ExportDefinitionsModel exportDefinitionsModel, ConfigurationManager configManager, XElement curSetting, bool isNew);
        bool RemoveExportSetting(ExportDefinitionsModel exportDefinitionsModel, ConfigurationManager configManager, XElement curSetting);
    }

    public interface IExportDeliveryService
    {
        bool GetExportTrigger(string key, XElement configFile);
        string GetFilePath(string key, XElement configFile);
        string GetFileNamePrefix(string key, XElement configFile);
        void SaveFolderOptions(ExportDeliveryModel exportModel, ConfigurationManager configManager, XElement curSetting, string exportID);
    }

    public interface IInterfaceSettingsService
    {
        int GetPollingInterval(string key, List<XElement> configFile);
        int GetDispatchDelayInterval(string key, List<XElement> configFile);
        int GetInitializeInterval(string key, List<XElement> configFile);
        string GetLoginID(string key, List<XElement> configFile);
        string GetMpsDataDirectory(string key, List<XElement> configFile);
        string GetDepFileDirectory(string key, List<XElement> configFile);
        string GetExeFileDirectory(string key, List<XElement> configFile);
        bool GetAutoStart(string key, List<XElement> configFile);
        bool GetDebug(string key, List<XElement> configFile);
        bool GetXsdValidation(string key, List<XElement> configFile);
        string GetDefaultConfigFile(string key, List<XElement> configFile);
        void SaveInterfaceSettings(InterfaceSettingsModel interfaceSettingsModel, ConfigurationManager configManager, List<XElement> interfaceSettings);
    }

    public interface IResponderTriggerService
    {
        bool GetResponderTrigger(string key, List<XElement> configFile);
        void SaveResponderTriggers(ResponderTriggerModel model, ConfigurationManager configManager, List<XElement> responderTriggerSettings, string exportID);
    }

    public interface ITransformService
    {
        string GetPageTemplate(string key, XElement configFile);
        void SavePageTemplate(TransformModel transformModel, ConfigurationManager configManager, XElement templateSettings, string exportID);
    }
}
