/*
 * Maps one entry in a master name's smts list: the type and status as code/text pairs, a location
 * string, a description, images and an active flag.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using QuaveVik.IQ.Common.Mapping.Structures;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Master
{
  public class MNSmt
  {
    [JsonProperty("dateentered")]
    public DateTimeOffset? DateEntered { get; set; }

    /// <summary>
    /// This is not nullable, so a document without smtid reads as 0.
    /// </summary>
    [JsonProperty("smtid")]
    public int SmtId { get; set; }

    /// <summary>
    /// Unlike MasterName's collections, this one has no ShouldSerialize method, so it is not
    /// dropped for being empty.
    /// </summary>
    [JsonProperty("_osmtimages")]
    public ICollection<IQImageElastic> Images { get; set; }

    [JsonProperty("location")]
    public string Location { get; set; }

    [JsonProperty("smttypecode")]
    public string SmtTypeCode { get; set; }

    [JsonProperty("smttypetext")]
    public string SmtTypeText { get; set; }

    [JsonProperty("smtstatuscode")]
    public string SmtStatusCode { get; set; }

    [JsonProperty("smtstatustext")]
    public string SmtStatusText { get; set; }

    [JsonProperty("smtdescription")]
    public string SmtDescription { get; set; }

    [JsonProperty("active")]
    public bool? Active { get; set; }
  } // End of MNSmt.
} // End of Search Types Structures.
