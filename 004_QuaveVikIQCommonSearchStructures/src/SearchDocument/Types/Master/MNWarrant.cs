/*
 * Maps one warrant on a master name: a reference to the warrant document, agency, bond, serving
 * officer, date, and type and involvement as code/text pairs. It also carries active and served
 * flags and the warrant's charges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Complex;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Master
{
  public class MNWarrant
  {
    [JsonProperty("_oreferencewarrant")]
    public DocumentReference DocumentReference { get; set; }

    [JsonProperty("agencyname")]
    public string AgencyName { get; set; }

    [JsonProperty("bondamount")]
    public float? BondAmount { get; set; }

    [JsonProperty("servingofficer")]
    public string ServingOfficer { get; set; }

    [JsonProperty("warrantdate")]
    public DateTimeOffset? WarrantDate { get; set; }

    [JsonProperty("warranttypecode")]
    public string WarrantTypeCode { get; set; }

    [JsonProperty("warranttypetext")]
    public string WarrantTypeText { get; set; }

    [JsonProperty("warrantnumber")]
    public string WarrantNumber { get; set; }

    [JsonProperty("warrantinvolvementcode")]
    public string WarrantInvolvementCode { get; set; }

    [JsonProperty("warrantinvolvementtext")]
    public string WarrantInvolvementText { get; set; }

    [JsonProperty("active")]
    public bool? Active { get; set; }

    [JsonProperty("served")]
    public bool? Served { get; set; }

    [JsonProperty("_ocharges")]
    public ICollection<MNCharge> Charges { get; set; }

    /// <summary>
    /// Json.NET calls this before writing Charges. Null gives false through ??, an empty list gives
    /// false from Any, and one or more charges gives true, so the _ocharges key is left out unless
    /// charges exist.
    /// </summary>
    public bool ShouldSerializeCharges() => Charges?.Any() ?? false;
  } // End of MNWarrant.
} // End of Search Types Structures.
