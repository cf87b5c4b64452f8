/*
 * Holds the setup form values for cross-agency regions. These are a region list mapping each key
 * to a list of strings, agency and region code lists with their selections, and two filter flags.
 * It also has a pair of agency/region flags and a pair of add/delete flags.
 */
using System.Collections.Generic;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO.INTERFACES
{
  public interface IXARegionSetupView
  {
    string XARegionSelected { get; set; }
    SortedDictionary<string, List<string>> XARegionList { get; set; }

    string AgencyCodeSelected { get; set; }
    SortedDictionary<string, CrossAgencyCodes> AgencyCode { get; set; }

    string RegionCodeSelected { get; set; }
    SortedDictionary<string, CrossRegionCodes> RegionCode { get; set; }

    bool ActiveOnly { get; set; }
    bool ThisHubServerOnly { get; set; }

    bool IsAgency { get; set; }
    bool IsRegion { get; set; }
    
    bool StateAdd { get; set; }
    bool StateDelete { get; set; }

    bool IsDirty { get; }
  }
}
