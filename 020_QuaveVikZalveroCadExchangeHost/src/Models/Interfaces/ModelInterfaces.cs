using QuaveVik.Zalvero.CadExchange.Host.Common;
using System.ComponentModel;

namespace QuaveVik.Zalvero.CadExchange.Host.Models.Interfaces
{
    // The model interfaces that the presenters hold: the public members of each class that implements one.
    public interface IApplicationModel
    {
        int InitializeInterval { get; set; }
        int PollingInterval { get; set; }
        string LoginID { get; set; }
        string MpsDataDirectory { get; set; }
        string DepFileDirectory { get; set; }
        string ExeFileDirectory { get; set; }
        bool AutoStart { get; set; }
        bool Debug { get; set; }
        string DefaultConfigFile { get; set; }
        event PropertyChangedEventHandler PropertyChanged;
    }

    public interface ICallResubmitModel
    {
        string CallNumber { get; set; }
        string StartDate { get; set; }
        string StartTime { get; set; }
        string EndDate { get; set; }
        string EndTime { get; set; }
        event PropertyChangedEventHandler PropertyChanged;
    }

    public interface ICallTriggerModel
    {
        bool CallCreated { get; set; }
        bool CallGeneral { get; set; }
        bool CallLocation { get; set; }
        bool CallParties { get; set; }
        bool CallPartyNumbers { get; set; }
        bool CallVehicles { get; set; }
        bool CallProtocols { get; set; }
        bool CallNarrative { get; set; }
        bool CallEMD { get; set; }
        bool CallLocationChanges { get; set; }
        bool CallCases { get; set; }
        bool CallClose { get; set; }
        event PropertyChangedEventHandler PropertyChanged;
        ErrorMessageCollection ErrorMessages { get; }
        bool Validate();
    }

    public interface IDisplayCallListModel
    {
        bool DisplayCallList { get; set; }
        event PropertyChangedEventHandler PropertyChanged;
        ErrorMessageCollection ErrorMessages { get; }
        bool Validate();
    }

    public interface IDisplayMessageModel
    {
        bool DisplayMessage { get; set; }
        event PropertyChangedEventHandler PropertyChanged;
        ErrorMessageCollection ErrorMessages { get; }
        bool Validate();
    }

    public interface IExportDefinitionsModel
    {
        string ConfigID { get; set; }
        string AgencyID { get; set; }
        int LicenseLimit { get; set; }
        bool IsActive { get; set; }
        bool IncludePoliceResponders { get; set; }
        bool IncludeFireResponders { get; set; }
        bool IncludeEMSResponders { get; set; }
        bool IncludeNarratives { get; set; }
        bool IncludeVehicles { get; set; }
        string ConfigType { get; set; }
        event PropertyChangedEventHandler PropertyChanged;
        ErrorMessageCollection ErrorMessages { get; }
        bool Validate();
    }

    public interface IExportDeliveryModel
    {
        bool File { get; set; }
        string FilePath { get; set; }
        bool DeleteFile { get; set; }
        string FileNamePrefix { get; set; }
        string WEBServiceURL { get; set; }
        bool WEB { get; set; }
        string WEBServiceName { get; set; }
        bool IncludeEMSResponders { get; set; }
        bool IncludeFIREResponders { get; set; }
        bool IncludePOLICEResponders { get; set; }
        event PropertyChangedEventHandler PropertyChanged;
        ErrorMessageCollection ErrorMessages { get; }
        bool Validate();
    }

    public interface IInterfaceSettingsModel
    {
        int UpdateCallQueue { get; set; }
        int UpdateResponderQueue { get; set; }
        int InitializeInterval { get; set; }
        int DispatchDelayInterval { get; set; }
        int PollingInterval { get; set; }
        string LoginID { get; set; }
        string MpsDataDirectory { get; set; }
        string DepFileDirectory { get; set; }
        string ExeFileDirectory { get; set; }
        bool AutoStart { get; set; }
        bool Debug { get; set; }
        bool XsdValidation { get; set; }
        string DefaultConfigFile { get; set; }
        string DisplayMessage { get; set; }
        string DisplayCallList { get; set; }
        event PropertyChangedEventHandler PropertyChanged;
        ErrorMessageCollection ErrorMessages { get; }
        bool Validate();
    }

    public interface IResponderTriggerModel
    {
        bool ResponderDispatch { get; set; }
        bool ResponderEnroute { get; set; }
        bool ResponderArrive { get; set; }
        bool ResponderClear { get; set; }
        bool ResponderArriveAtHospital { get; set; }
        bool ResponderClearFromHospital { get; set; }
        bool ResponderPutBackInQuarters { get; set; }
        bool ResponderPutBackInService { get; set; }
        bool EMSResponder { get; set; }
        bool FIREResponder { get; set; }
        bool POLICEResponder { get; set; }
        event PropertyChangedEventHandler PropertyChanged;
        ErrorMessageCollection ErrorMessages { get; }
        bool Validate();
    }

    public interface ITransformModel
    {
        string PageTemplate { get; set; }
        event PropertyChangedEventHandler PropertyChanged;
        ErrorMessageCollection ErrorMessages { get; }
        bool Validate();
    }
}
