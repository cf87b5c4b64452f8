/*
 * Carries one jail classification record for JSON mapping: the classifying officer, the
 * classification type as a code and its text, the custody level, and two dates.
 */
using System;
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Jail
{
  public class Classification
  {
    [JsonProperty("classificationofficer")]
    public string ClassificationOfficer { get; set; }

    [JsonProperty("classificationtypecode")]
    public string ClassificationTypeCode { get; set; }

    [JsonProperty("classificationtypetext")]
    public string ClassificationTypeText { get; set; }

    [JsonProperty("custodylevel")]
    public string CustodyLevel { get; set; }

    /// <summary>
    /// Both dates are nullable, so a missing or null JSON value leaves them null rather than at
    /// DateTimeOffset.MinValue.
    /// </summary>
    [JsonProperty("dateaccessed")]
    public DateTimeOffset? DateAccessed { get; set; }

    [JsonProperty("dateclassification")]
    public DateTimeOffset? DateClassification { get; set; }

  } // End of Classification.
} // End of Search Types Structures.
