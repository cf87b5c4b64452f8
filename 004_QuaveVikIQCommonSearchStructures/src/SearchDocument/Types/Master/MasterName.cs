/*
 * Builds the searchable document for one master name record: personal and descriptive fields,
 * nested addresses, associates, alerts, arrests, incidents, warrants, smts, images, citations and
 * phones, and seven derived exact-match strings. Each collection has a ShouldSerialize companion
 * that Json.NET consults, so null or empty collections are left out of the JSON. The derived
 * properties have only getters and are recomputed on every read. The name strings copy the four
 * name parts into an ExactMatchPersonNameWithSuffix, and the demographic strings hand this whole
 * object to ExactMatchMasterPersonDemographics.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.IQ.Common.Mapping.Structures;
using Newtonsoft.Json;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Complex;
using DocumentReference = QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Complex.DocumentReference;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Master
{
  /// <summary>
  /// Inherits DocumentBase, so the base document's serialized members are written along with those
  /// declared here.
  /// </summary>
  public class MasterName : DocumentBase
  {
    /// <summary>
    /// DocumentReference resolves through the file's using alias to the Complex type, whatever
    /// other imported namespaces declare.
    /// </summary>
    [JsonProperty("_oreferencemastername")]
    public DocumentReference DocumentReference { get; set; }

    /// <summary>
    /// This is a single object, not a collection, so it has no ShouldSerialize companion.
    /// </summary>
    [JsonProperty("_olastknownaddress")]
    public MNAddress LastKnownAddress { get; set; }

    [JsonProperty("_oaddresshistory")]
    public ICollection<MNAddress> AddressHistory { get; set; }

    /// <summary>
    /// Json.NET pairs ShouldSerialize with the property name. For example, AddressHistory null
    /// gives false via ?? and an empty list gives false, while one address gives true, so only that
    /// last case emits _oaddresshistory. Renaming the property without renaming this method
    /// silently disables the check.
    /// </summary>
    public bool ShouldSerializeAddressHistory() => AddressHistory?.Any() ?? false;

    [JsonProperty("_oknownassociates")]
    public ICollection<MNKnownAssociate> KnownAssociates { get; set; }

    public bool ShouldSerializeKnownAssociates() => KnownAssociates?.Any() ?? false;

    [JsonProperty("_oalerts")]
    public ICollection<MNAlert> Alerts { get; set; }

    public bool ShouldSerializeAlerts() => Alerts?.Any() ?? false;

    [JsonProperty("_oarrests")]
    public ICollection<MNArrest> Arrests { get; set; }

    public bool ShouldSerializeArrests() => Arrests?.Any() ?? false;

    [JsonProperty("_oincidents")]
    public ICollection<MNIncident> Incidents { get; set; }

    public bool ShouldSerializeIncidents() => Incidents?.Any() ?? false;

    [JsonProperty("_owarrants")]
    public ICollection<MNWarrant> Warrants { get; set; }

    public bool ShouldSerializeWarrants() => Warrants?.Any() ?? false;

    [JsonProperty("_osmts")]
    public ICollection<MNSmt> Smts { get; set; }

    public bool ShouldSerializeSmts() => Smts?.Any() ?? false;

    /// <summary>
    /// These images sit at the name level, separate from each smt's own _osmtimages list.
    /// </summary>
    [JsonProperty("_oimages")]
    public ICollection<IQImageElastic> Images { get; set; }

    public bool ShouldSerializeImages() => Images?.Any() ?? false;

    [JsonProperty("_ocitations")]
    public ICollection<MNCitation> Citations { get; set; }

    public bool ShouldSerializeCitations() => Citations?.Any() ?? false;

    [JsonProperty("alias")]
    public string Alias { get; set; }

    [JsonProperty("buildcode")]
    public string BuildCode { get; set; }

    [JsonProperty("buildtext")]
    public string BuildText { get; set; }

    [JsonProperty("dateofbirth")]
    public DateTimeOffset? DateOfBirth { get; set; }

    [JsonProperty("driverslicensenumber")]
    public string DriversLicenseNumber { get; set; }

    [JsonProperty("employername")]
    public string EmployerName { get; set; }

    [JsonProperty("_oemployerphone")]
    public Phone EmployerPhone { get; set; }

    [JsonProperty("ethnicitycode")]
    public string EthnicityCode { get; set; }

    [JsonProperty("ethnicitytext")]
    public string EthnicityText { get; set; }

    [JsonProperty("eyecolorcode")]
    public string EyeColorCode { get; set; }

    [JsonProperty("eyecolortext")]
    public string EyeColorText { get; set; }

    [JsonProperty("firstname")]
    public string FirstName { get; set; }

    [JsonProperty("haircolorcode")]
    public string HairColorCode { get; set; }

    [JsonProperty("haircolortext")]
    public string HairColorText { get; set; }

    [JsonProperty("height")]
    public string Height { get; set; }

    [JsonProperty("inmatenumber")]
    public string InmateNumber { get; set; }

    [JsonProperty("lastname")]
    public string LastName { get; set; }

    [JsonProperty("licensestatecode")]
    public string LicenseStateCode { get; set; }

    [JsonProperty("licensestatetext")]
    public string LicenseStateText { get; set; }

    [JsonProperty("middlename")]
    public string MiddleName { get; set; }

    [JsonProperty("moniker")]
    public string Moniker { get; set; }

    [JsonProperty("namesuffix")]
    public string NameSuffix { get; set; }

    [JsonProperty("occupationcode")]
    public string OccupationCode { get; set; }

    [JsonProperty("occupationtext")]
    public string OccupationText { get; set; }

    [JsonProperty("_ophones")]
    public ICollection<Phone> Phones { get; set; }

    public bool ShouldSerializePhones() => Phones?.Any() ?? false;

    [JsonProperty("placeofbirth")]
    public string PlaceOfBirth { get; set; }

    [JsonProperty("racecode")]
    public string RaceCode { get; set; }

    [JsonProperty("racetext")]
    public string RaceText { get; set; }

    [JsonProperty("sexcode")]
    public string SexCode { get; set; }

    [JsonProperty("sextext")]
    public string SexText { get; set; }

    [JsonProperty("ssn")]
    public string Ssn { get; set; }

    [JsonProperty("weight")]
    public string Weight { get; set; }

    /// <summary>
    /// This property is get-only and computed, so Json.NET writes its current value on output but
    /// has nowhere to store a value read back in.
    /// </summary>
    [JsonProperty("exactmatchnameone")]
    public string NameFull => GetExactMatchNameFull();

    [JsonProperty("exactmatchnametwo")]
    public string NameFirstLast => GetExactMatchNameFirstLast();

    [JsonProperty("exactmatchnamethree")]
    public string NameLastFirstMiddle => GetExactMatchNameLastFirstMiddle();

    /// <summary>
    /// Each read builds a fresh ExactMatchMasterPersonDemographics from this object, so nothing is
    /// cached and the four values reflect the fields at serialization time. Changing a field before
    /// serializing changes the output.
    /// </summary>
    [JsonProperty("exactmatchdemographicsone")]
    public string ExactMatchDemographicsOne => new ExactMatchMasterPersonDemographics(this).GeneratePersonDemographicsOne();

    [JsonProperty("exactmatchdemographicstwo")]
    public string ExactMatchDemographicsTwo => new ExactMatchMasterPersonDemographics(this).GeneratePersonDemographicsTwo();

    [JsonProperty("exactmatchdemographicsthree")]
    public string ExactMatchDemographicsThree => new ExactMatchMasterPersonDemographics(this).GeneratePersonDemographicsThree();

    [JsonProperty("exactmatchdemographicsfour")]
    public string ExactMatchDemographicsFour => new ExactMatchMasterPersonDemographics(this).GeneratePersonDemographicsFour();

    /// <summary>
    /// Delegates to a parser built from the current name parts; the same pattern backs the other
    /// two name strings.
    /// </summary>
    private string GetExactMatchNameFull()

    {
      return newParserFromSelf().GetExactMatchNameFull();
    }

    private string GetExactMatchNameFirstLast()

    {
      return newParserFromSelf().GetExactMatchNameFirstLast();
    }

    private string GetExactMatchNameLastFirstMiddle()

    {
      return newParserFromSelf().GetExactMatchNameLastFirstMiddle();
    }

    /// <summary>
    /// Copies only FirstName, MiddleName, LastName and NameSuffix, so the three name strings depend
    /// on nothing else in the record. A new instance is made on every call.
    /// </summary>
    private ExactMatchPersonNameWithSuffix newParserFromSelf()
    {
      ExactMatchPersonNameWithSuffix namematch = new ExactMatchPersonNameWithSuffix { FirstName = this.FirstName, MiddleName = this.MiddleName, LastName = this.LastName, NameSuffix = this.NameSuffix };

      return (namematch);
    }

  } // End of MasterName.
} // End of Namespace.
