/*
 * Has the same shape as IXARegionsView but for agency codes, with an extra NWAgency flag. Both the
 * code list and the originating list hold CrossAgencyCodes values.
 */
using System.Collections.Generic;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO.INTERFACES
{
  public interface IXAgencyCodeView
  {
    string AgencyCodeSelected { get; set; }
    SortedDictionary<string, CrossAgencyCodes> AgencyCode { get; set; }
    string AgencyDescription { get; set; }
    string OriginatingHubAgencyIDSelected { get; set; }
    SortedDictionary<string, CrossAgencyCodes> OriginatingHubAgencyID { get; set; }
    bool NWAgency { get; set; }
    bool Active { get; set; }
    bool IsDirty { get; }
  }
}
