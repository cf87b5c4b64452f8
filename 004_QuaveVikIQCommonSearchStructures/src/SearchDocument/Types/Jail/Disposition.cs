/*
 * Describes one disposition for JSON mapping: the agency, who performed the call disposition, when
 * it happened, and the disposition type as a code plus its text.
 */
using System;
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Jail
{
  public class Disposition
  {
    [JsonProperty("agencycode")]
    public string AgencyCode { get; set; }

    [JsonProperty("calldispositionperformedby")]
    public string CallDispositionPerformedBy { get; set; }

    /// <summary>
    /// Stays null when the source has no date.
    /// </summary>
    [JsonProperty("datedisposition")]
    public DateTimeOffset? DateDisposition { get; set; }

    [JsonProperty("dispositiontypecode")]
    public string DispositionTypeCode { get; set; }

    [JsonProperty("dispositiontypetext")]
    public string DispositionTypeText { get; set; }

  } // End of Disposition.
} // End of Search Types Structures.
