/*
 * Pairs a message server ID and a hub designation, each a string selection beside a List of string
 * arrays, with a read-only IsDirty.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO.INTERFACES
{
  public interface IXAgencyHubIDView
  {
    bool IsDirty { get; }

    List<string[]> MessageServerID { get; set; }
    string MessageServerIDSelected { get; set; }

    string HubDesignation { get; set; }
    List<string[]> HubDesignations { get; set; }
  }
}
