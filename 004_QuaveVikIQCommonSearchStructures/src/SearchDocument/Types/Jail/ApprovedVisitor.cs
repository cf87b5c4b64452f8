/*
 * Holds one approved jail visitor for JSON mapping: the start and end dates of the approval, the
 * relationship as text, and the visitor as a nested JailPerson.
 */
using System;
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Jail
{
  public class ApprovedVisitor
  {
    [JsonProperty("dateapproved")]
    public DateTimeOffset? DateApproved { get; set; }

    [JsonProperty("dateapprovedto")]
    public DateTimeOffset? DateApprovedTo { get; set; }

    [JsonProperty("relationship1")]
    public string Relationship1 { get; set; }

    [JsonProperty("person")]
    public JailPerson Person { get; set; }

  } // End of ApprovedVisitor.
} // End of Search Types Structures.
