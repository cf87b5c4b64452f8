/*
 * Declares the settings a workstation settings form exposes to whoever drives it. Plain flags and
 * strings are read and written directly. Several option lists are each a SortedDictionary keyed by
 * string, next to a string property for the current choice. The interface does not tie a selection
 * to its list, so nothing here checks that the chosen value is one of the keys. Only IsDirty has
 * no setter, so callers can read it but not set it through this interface.
 */
using System.Collections.Generic;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO.INTERFACES
{
  public interface IMessagingWorkstationSettingsView
  {
    bool IsDirty { get; }

    string LanOrMobile { get; set; }
    string Description { get; set; }
    bool SetupOtherWorkstations { get; set; }
    string WorkstationSelected { get; set; }
    /// <summary>
    /// SortedDictionary enumerates its entries in key order under the default string comparer, so a
    /// list built from it follows that order rather than insertion order.
    /// </summary>
    SortedDictionary<string, WorkstationIDContainer> Workstation { get; set; }

    bool UseDynamicIP { get; set; }
    bool UseDialUp { get; set; }
    bool UseLanIP { get; set; }
    string NetworkIPSelected { get; set; }
    SortedDictionary<string, IPAddressContainer> NetworkIP { get; set; }
    string DeviceIPSelected { get; set; }
    SortedDictionary<string, IPAddressContainer> DeviceIP { get; set; }

    bool SeparateHubMsgServer { get; set; }
    string HubMsgServerIDSelected { get; set; }
    SortedDictionary<string, string> HubMsgServerID { get; set; }
    string MsgServerIDSelected { get; set; }
    SortedDictionary<string, string> MsgServerID { get; set; }
    string MachineIDSelected { get; set; }
    SortedDictionary<string, string> MachineID { get; set; }
    string UnitIDSelected { get; set; }
    SortedDictionary<string, string> UnitID { get; set; }
    string DeviceORISelected { get; set; }
    SortedDictionary<string, string> DeviceORI { get; set; }

    bool StartMsgServer { get; set; }
    bool StartZALVEROLanUnit { get; set; }
    bool StartZALVEROMobile { get; set; }
    bool StartHub { get; set; }
    bool StartSuperHub { get; set; }
    
    string RmsMods { get; set; }
    string InvMods { get; set; }
    string StateMods { get; set; }
    string XaMods { get; set; }
    string MpsMods { get; set; }
    string FmsMods { get; set; }
    string EmsMods { get; set; }
    string MailMods { get; set; }
    string MbDevMods { get; set; }
    string InvPath { get; set; }
  }
}
