// The COLLECT web references' shared NIEM types (ComplexObjectType and the header, name, address, reference,
// error and code types) are generated into the PersonVehicleBoatQueryProxy namespace only; the other proxy
// namespaces that use them by simple name are pointed at those (a type of the file's own namespace still wins).
global using ComplexObjectType = QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy.ComplexObjectType;
global using PersonNameType = QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy.PersonNameType;
global using ReferenceType = QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy.ReferenceType;
global using ServiceHeaderType = QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy.ServiceHeaderType;
global using ErrorInfoSectionType = QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy.ErrorInfoSectionType;
global using OperationStatusType = QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy.OperationStatusType;
global using CaveatTextTypeAlertStyleCode = QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy.CaveatTextTypeAlertStyleCode;
global using AddressType = QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy.AddressType;
global using TotalHitCountTypeHitListCategory = QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy.TotalHitCountTypeHitListCategory;
global using CaveatTextType = QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy.CaveatTextType;
global using RequestPriorityCode = QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy.RequestPriorityCode;
global using RecentFileOperationsRequestTypeFunction = QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy.RecentFileOperationsRequestTypeFunction;
global using RecentFileOperationsRequestTypeDirection = QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy.RecentFileOperationsRequestTypeDirection;
global using ItemsChoiceType = QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy.ItemsChoiceType;
global using CancellationReasonCodeType = QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy.CancellationReasonCodeType;
global using ConfirmationCode = QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy.ConfirmationCode;
global using PermitType = QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy.PermitType;
global using EvaluationType = QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy.EvaluationType;
global using ContactMeansType = QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy.ContactMeansType;
global using AcknowledgeType = QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy.AcknowledgeType;
global using OperationStatus = QuaveVik.Zalvero.State.Generic.StatesLibrary.GeneratedPersonVehicleBoatProxy.OperationStatus;
global using WarrantTypeCode = QuaveVik.Zalvero.State.Generic.StatesLibrary.GeneratedPersonVehicleBoatProxy.WarrantTypeCode;
global using CaseFileQueryResponseType = QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.CaseFileQueryResponseType;
global using CorrelatedMessageResponseType = QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy.CorrelatedMessageResponseType;
global using PersonVehicleBoatQueryOperationCompletedEventArgs = QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy.PersonVehicleBoatQueryOperationCompletedEventArgs;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy
{
    // The case file proxy's own choice of NotificationMessageRequestType's Items: a choice enum must stand in the
    // XML namespace of the elements it names, so the PersonVehicleBoatQueryProxy one cannot serve here.
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://messaging.portal.example/ctsp/messages/1.1", IncludeInSchema = false)]
    public enum ItemsChoiceType
    {
        DaysBack,
        FromDate,
        MessageType,
        SearchKeywords,
        ToDate,
    }
}
