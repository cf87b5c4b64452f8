/*
 * Holds the edit values for one region record. The code and the originating agency each come as a
 * string selection beside a SortedDictionary of shared data-access types, plus a description, an
 * active flag and a read-only IsDirty.
 */
using System.Collections.Generic;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO.INTERFACES
{
  public interface IXARegionsView
  {
    string RegionCodeSelected { get; set; }
    SortedDictionary<string, CrossRegionCodes> RegionCode { get; set; }
    string RegionDescription { get; set; }
    string OriginatingHubAgencyIDSelected { get; set; }
    SortedDictionary<string, CrossAgencyCodes> OriginatingHubAgencyID { get; set; }
    bool Active { get; set; }
    bool IsDirty { get; }
  }
}
