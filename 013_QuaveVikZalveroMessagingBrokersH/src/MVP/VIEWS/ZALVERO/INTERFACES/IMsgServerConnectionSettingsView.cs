/*
 * Exposes the fields of a message server connection form as read-write properties, grouped into
 * server identity, IP and port endpoints, and an optional hub link. Only IsDirty is read-only.
 */
using System.Collections.Generic;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO.INTERFACES
{
  public interface IMsgServerConnectionSettingsView
  {
    bool IsDirty { get; }

    /// <summary>
    /// Each entry is a string array whose layout the interface does not fix, unlike the keyed
    /// dictionaries in the workstation settings view.
    /// </summary>
    List<string[]> MessageServerIDList { get; set; }
    string MessageServerIDSelected { get; set; }
    string MessageServerIDDescription { get; set; }
        
    bool SetAsHubServer { get; set; }
    bool IsHubServerVisible { get; set; }
    string ServerSideMobileIPAddress { get; set; }
    /// <summary>
    /// Port numbers are strings here, so any numeric parsing and range checks fall to whoever reads
    /// them.
    /// </summary>
    string ServerSideMobilePortNumber { get; set; }
    string MobileSideServerIPAddress { get; set; }
    string MobileSideServerPortNumber { get; set; }
    string ServerLanIPAddress { get; set; }
    string ServerLanPortNumber { get; set; }
    string ServerModuleIPAddress { get; set; }
    string ServerModulePortNumber { get; set; }
        
    bool AllowOtherServersToConnect { get; set; }
    string ListenForConnectIPAddress { get; set; }
    string ListenForConnectPortNumber { get; set; }

    bool ConnectToHubServer { get; set; }
    string ConnectToHubIPAddress { get; set; }
    string ConnectToHubPortNumber { get; set; }

    string LastModifiedDate { get;set; }
    string LastModifiedTime { get;set; }
  }
}
