using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Complex;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.CAD
{
    /// <summary>
    /// This is the search document for one incident. Scalar values sit under fixed lowercase keys.
    /// Keys starting with "_o" hold a single nested object, and keys starting with "_n" hold lists.
    /// Renaming a C# property does not change its JSON key, because the JsonProperty name fixes it.
    /// </summary>
    public class CADIncident : DocumentBase
    {
        [JsonProperty("incidentnumber")]
        public string IncidentNumber { get; set; }

        [JsonProperty("incidentstatus")]
        public string IncidentStatus { get; set; }

        [JsonProperty("incidentdatetime")]
        public DateTimeOffset? IncidentDateTime { get; set; }

        [JsonProperty("lastupdateddatetime")]
        public DateTimeOffset? LastUpdatedDateTime { get; set; }

        [JsonProperty("incidentproblem")]
        public string IncidentProblem { get; set; }

        [JsonProperty("incidenttype")]
        public string IncidentType { get; set; }

        [JsonProperty("alarmlevel")]
        public string AlarmLevel { get; set; }

        [JsonProperty("priority")]
        public string Priority { get; set; }

        [JsonProperty("determinant")]
        public string Determinant { get; set; }

        [JsonProperty("confirmationnumber")]
        public string ConfirmationNumber { get; set; }

        [JsonProperty("takenby")]
        public string TakenBy { get; set; }

        [JsonProperty("disposition")]
        public string Disposition { get; set; }

        [JsonProperty("cancelreason")]
        public string CancelReason { get; set; }

        [JsonProperty("agency")]
        public string Agency { get; set; }

        [JsonProperty("jurisdiction")]
        public string Jurisdiction { get; set; }

        [JsonProperty("division")]
        public string Division { get; set; }

        [JsonProperty("subdivision")]
        public string SubDivision { get; set; }

        [JsonProperty("responsearea")]
        public string ResponseArea { get; set; }

        [JsonProperty("responseplan")]
        public string ResponsePlan { get; set; }

        [JsonProperty("commandchannel")]
        public string CommandChannel { get; set; }

        [JsonProperty("primarytacchannel")]
        public string PrimaryTACChannel { get; set; }

        [JsonProperty("alternatetacchannel")]
        public string AlternateTACChannel { get; set; }

        [JsonProperty("delayreason")]
        public string DelayReason { get; set; }

        [JsonProperty("certificationlevel")]
        public string CertificationLevel { get; set; }

        [JsonProperty("currentsector")]
        public string CurrentSector { get; set; }

        [JsonProperty("baseresponsenumber")]
        public string BaseResponseNumber { get; set; }

        [JsonProperty("callcreatedfrommachinename")]
        public string CallCreatedFromMachineName { get; set; }

        [JsonProperty("callertypename")]
        public string CallerTypeName { get; set; }

        [JsonProperty("methodofcallreceivedname")]
        public string MethodOfCallReceivedName { get; set; }

        [JsonProperty("calltakingperformedby")]
        public string CallTakingPerformedBy { get; set; }

        [JsonProperty("calldispositionperformedby")]
        public string CallDispositionPerformedBy { get; set; }

        [JsonProperty("stagedperformedby")]
        public string StagedPerformedBy { get; set; }

        [JsonProperty("patientcontactperformedby")]
        public string PatientContactPerformedBy { get; set; }

        [JsonProperty("delayedavailableperformedby")]
        public string DelayedAvailablePerformedBy { get; set; }

        [JsonProperty("callclearedperformedby")]
        public string CallClearedPerformedBy { get; set; }

        [JsonProperty("dispatchlevelname")]
        public string DispatchLevelName { get; set; }

        [JsonProperty("callsource")]
        public string CallSource { get; set; }

        /// <summary>
        /// Gets or sets the caller's information.
        /// </summary>
        /// <value>
        /// The caller.
        /// </value>
        [JsonProperty("_ocallerinfo")]
        public CallerInfo CallerInfo { get; set; }

        /// <summary>
        /// Gets or sets the geographic location.
        /// </summary>
        /// <value>
        /// The geographic location.
        /// </value>
        [JsonProperty("_ogeographiclocation")]
        public GeographicLocation GeographicLocation { get; set; }

        /// <summary>
        /// Gets or sets the incident scheduled information.
        /// </summary>
        /// <value>
        /// The incident scheduled information.
        /// </value>
        [JsonProperty("_oincidentscheduledinfo")]
        public IncidentScheduledInfo IncidentScheduledInfo { get; set; }

        /// <summary>
        /// Gets or sets the time stamps.
        /// </summary>
        /// <value>
        /// The time stamps.
        /// </value>
        [JsonProperty("_otimestamps")]
        public TimeStamps TimeStamps { get; set; }

        /// <summary>
        /// Gets or sets the case numbers for the incident.
        /// </summary>
        /// <value>
        /// The case numbers.
        /// </value>
        [JsonProperty("_nincidentcasenumber")]
        public ICollection<IncidentCaseNumber> CaseNumbers { get; set; }
        /// <summary>
        /// Json.NET calls ShouldSerialize&lt;PropertyName&gt; when it serializes. If this returns
        /// false, the "_nincidentcasenumber" key is left out entirely, not written as null or []. A
        /// null list and an empty list therefore produce the same document. The method name has to
        /// match the C# property name, not the JSON key. If the property is renamed and this method
        /// is not, the pairing is lost silently and empty lists come back into the output. The same
        /// rule holds for every ShouldSerialize method in this class.
        /// </summary>
        public bool ShouldSerializeCaseNumbers() { return CaseNumbers?.Any() ?? false; }

        /// <summary>
        /// Gets or sets the incident user data.
        /// </summary>
        /// <value>
        /// The incident user data.
        /// </value>
        [JsonProperty("_nincidentuserdatafield")]
        public ICollection<IncidentUserDataField> IncidentUserData { get; set; }
        public bool ShouldSerializeIncidentUserData() { return IncidentUserData?.Any() ?? false; }

        /// <summary>
        /// Gets or sets the multi agency linked incidents.
        /// </summary>
        /// <value>
        /// The linked incidents.
        /// </value>
        [JsonProperty("_nlinkedincident")]
        public ICollection<LinkedIncident> MultiAgencyLinkedIncidents { get; set; }
        public bool ShouldSerializeMultiAgencyLinkedIncidents() { return MultiAgencyLinkedIncidents?.Any() ?? false; }

        /// <summary>
        /// Gets or sets the assigned units.
        /// </summary>
        /// <value>
        /// The assigned units.
        /// </value>
        [JsonProperty("_nassignedunit")]
        public ICollection<AssignedUnit> AssignedUnit { get; set; }
        public bool ShouldSerializeAssignedUnit() { return AssignedUnit?.Any() ?? false; }

        /// <summary>
        /// Gets or sets the incident custom time stamps.
        /// </summary>
        /// <value>
        /// The incident custom time stamps.
        /// </value>
        [JsonProperty("_nincidentcustomtimestamp")]
        public ICollection<IncidentCustomTimeStamp> IncidentCustomTimeStamps { get; set; }
        public bool ShouldSerializeIncidentCustomTimeStamps() { return IncidentCustomTimeStamps?.Any() ?? false; }

        /// <summary>
        /// Gets or sets the incident comments.
        /// </summary>
        /// <value>
        /// The comments.
        /// </value>
        [JsonProperty("_nincidentcomment")]
        public ICollection<IncidentComment> Comments { get; set; }
        public bool ShouldSerializeComments() { return Comments?.Any() ?? false; }

        /// <summary>
        /// Gets or sets the incident activity log items.
        /// </summary>
        /// <value>
        /// The activity log items.
        /// </value>
        [JsonProperty("_nactivitylogitem")]
        public ICollection<ActivityLogItem> ActivityLogItems { get; set; }
        public bool ShouldSerializeActivityLogItems() { return ActivityLogItems?.Any() ?? false; }

        /// <summary>
        /// Gets or sets the incident disposition.
        /// </summary>
        /// <value>
        /// The incident disposition.
        /// </value>
        [JsonProperty("_ndisposition")]
        public ICollection<Disposition> IncidentDisposition { get; set; }
        public bool ShouldSerializeIncidentDisposition() { return IncidentDisposition?.Any() ?? false; }

        /// <summary>
        /// Gets or sets the involved people.
        /// </summary>
        /// <value>
        /// The involved people.
        /// </value>
        [JsonProperty("_ninvolvedperson")]
        public ICollection<InvolvedPerson> InvolvedPeople { get; set; }
        public bool ShouldSerializeInvolvedPeople() { return InvolvedPeople?.Any() ?? false; }

        /// <summary>
        /// Gets or sets the involved vehicles.
        /// </summary>
        /// <value>
        /// The involved vehicles.
        /// </value>
        [JsonProperty("_ninvolvedvehicle")]
        public ICollection<InvolvedVehicle> InvolvedVehicles { get; set; }
        public bool ShouldSerializeInvolvedVehicles() { return InvolvedVehicles?.Any() ?? false; }

        /// <summary>
        /// Gets or sets the involved property.
        /// </summary>
        /// <value>
        /// The involved property.
        /// </value>
        [JsonProperty("_ninvolvedproperty")]
        public ICollection<InvolvedProperty> InvolvedProperty { get; set; }
        /// <summary>
        /// Json.NET does not look for this name by itself. It takes part in serialization only
        /// through ShouldSerializeInvolvedProperty below. Null and empty both return false.
        /// </summary>
        public bool InvolvedPropertyShouldSerialize() { return InvolvedProperty?.Any() ?? false; }
        /// <summary>
        /// Json.NET finds this method only by its name, "ShouldSerialize" plus the property name,
        /// and then calls it. It delegates to InvolvedPropertyShouldSerialize, so a change to that
        /// method changes whether "_ninvolvedproperty" is written.
        /// </summary>
        public bool ShouldSerializeInvolvedProperty() { return InvolvedPropertyShouldSerialize(); }

        /// <summary>
        /// Gets or sets the involved weapons.
        /// </summary>
        /// <value>
        /// The involved weapons.
        /// </value>
        [JsonProperty("_ninvolvedweapon")]
        public ICollection<InvolvedWeapon> InvolvedWeapons { get; set; }
        public bool ShouldSerializeInvolvedWeapons() { return InvolvedWeapons?.Any() ?? false; }
    }

    #region Supplemental Classes

    /// <summary>
    /// Both phone members are optional nested objects, and each is written under its own "_o" key.
    /// </summary>
    public class CallerInfo
    {
        [JsonProperty("callername")]
        public string CallerName { get; set; }

        [JsonProperty("callerlocationname")]
        public string CallerLocationName { get; set; }

        /// <summary>
        /// Gets or sets the caller location phone.
        /// </summary>
        /// <value>
        /// The caller location phone.
        /// </value>
        [JsonProperty("_ocallerlocationphone")]
        public Phone CallerLocationPhone { get; set; }

        /// <summary>
        /// Gets or sets the call back phone.
        /// </summary>
        /// <value>
        /// The call back phone.
        /// </value>
        [JsonProperty("_ocallbackphone")]
        public Phone CallBackPhone { get; set; }
    }

    /// <summary>
    /// The address, the point, and the premise id are separate members. Any of them may be null
    /// without affecting the others.
    /// </summary>
    public class GeographicLocation
    {
        /// <summary>
        /// Gets or sets the address.
        /// </summary>
        /// <value>
        /// The address.
        /// </value>
        [JsonProperty("_oaddress")]
        public Address Address { get; set; }
        
        /// <summary>
        /// Gets or sets the geographic point.
        /// </summary>
        /// <value>
        /// The geographic point.
        /// </value>
        [JsonProperty("_orealgeographicpoint")]
        public GeographicPoint RealGeographicPoint { get; set; }

        /// <summary>
        /// Gets or sets the premise location identifier.
        /// </summary>
        /// <value>
        /// The premise location identifier.
        /// </value>
        [JsonProperty("premiselocationid")]
        public int? PremiseLocationId { get; set; }

        /// <summary>
        /// Gets or sets the map reference.
        /// </summary>
        /// <value>
        /// The map reference.
        /// </value>
        [JsonProperty("mapreference")]
        public string MapReference { get; set; }
    }

    /// <summary>
    /// Latitude and longitude are nullable independently. One may be set while the other is null,
    /// and neither is range-checked here.
    /// </summary>
    public class GeographicPoint
    {
        [JsonProperty("latitude")]
        public double? Latitude { get; set; }

        [JsonProperty("longitude")]
        public double? Longitude { get; set; }
    }

    public class IncidentCaseNumber
    {
        [JsonProperty("casenumber")]
        public string CaseNumber { get; set; }

        [JsonProperty("unit")]
        public string Unit { get; set; }

        [JsonProperty("jurisdictionname")]
        public string JurisdictionName { get; set; }

        [JsonProperty("method")]
        public string Method { get; set; }
    }

    public class IncidentComment
    {
        [JsonProperty("createddatetime")]
        public DateTimeOffset? CreatedDateTime { get; set; }
        
        [JsonProperty("performedby")]
        public string PerformedBy { get; set; }
        
        /// <summary>
        /// This is nullable, so an unknown confidentiality setting stays distinct from false.
        /// </summary>
        [JsonProperty("isconfidential")]
        public bool? IsConfidential { get; set; }
        
        [JsonProperty("comment")]
        public string Comment { get; set; }
        
        [JsonProperty("commentcategory")]
        public string CommentCategory { get; set; }
        
        /// <summary>
        /// This is nullable. Ordering by it must allow for comments that have no sequence number.
        /// </summary>
        [JsonProperty("sequencenumber")]
        public int? SequenceNumber { get; set; }
        
        [JsonProperty("workstationid")]
        public string WorkstationId { get; set; }
    }

    /// <summary>
    /// Nothing removes duplicate names here. Two entries with the same Name stay as separate items
    /// in "_nincidentcustomtimestamp".
    /// </summary>
    public class IncidentCustomTimeStamp
    {
        [JsonProperty("name")]
        public string Name { get; set; }
        
        [JsonProperty("value")]
        public DateTimeOffset? Value { get; set; }
        
        [JsonProperty("performedby")]
        public string PerformedBy { get; set; }
    }

    /// <summary>
    /// These are scheduled transport details. Every flag and time is nullable, so a value that was
    /// never set stays distinct from false or from a real time.
    /// </summary>
    public class IncidentScheduledInfo
    {
        /// <summary>
        /// Gets or sets the name of the person.
        /// </summary>
        /// <value>
        /// The name of the person.
        /// </value>
        [JsonProperty("_opersonname")]
        public PersonName PersonName { get; set; }
        
        [JsonProperty("authorizationnumber")]
        public string AuthorizationNumber { get; set; }
        
        [JsonProperty("callsequence")]
        public int? CallSequence { get; set; }
        
        [JsonProperty("callstatus")]
        public string CallStatus { get; set; }
        
        /// <summary>
        /// This uses the same key as CADIncident.CallTakingPerformedBy, but it sits inside
        /// "_oincidentscheduledinfo", so the two values do not collide.
        /// </summary>
        [JsonProperty("calltakingperformedby")]
        public string CallTakingPerformedBy { get; set; }
        
        [JsonProperty("escort")]
        public string Escort { get; set; }
        
        [JsonProperty("neednurse")]
        public bool? NeedNurse { get; set; }
        
        [JsonProperty("needphysician")]
        public bool? NeedPhysician { get; set; }
        
        /// <summary>
        /// This is nullable like LegNumber. A missing group id does not imply a missing leg number.
        /// </summary>
        [JsonProperty("leggroupid")]
        public int? LegGroupID { get; set; }
        
        [JsonProperty("legnumber")]
        public int? LegNumber { get; set; }
        
        [JsonProperty("needekg")]
        public bool? NeedEKG { get; set; }
        
        [JsonProperty("needfamilyrider")]
        public bool? NeedFamilyRider { get; set; }
        
        [JsonProperty("needfrontseatonly")]
        public bool? NeedFrontSeatOnly { get; set; }
        
        [JsonProperty("neediv")]
        public bool? NeedIV { get; set; }
        
        [JsonProperty("needmobile")]
        public bool? NeedMobile { get; set; }
        
        [JsonProperty("needoxygen")]
        public bool? NeedOxygen { get; set; }
        
        [JsonProperty("needparamedic")]
        public bool? NeedParamedic { get; set; }
        
        [JsonProperty("needportacot")]
        public bool? NeedPortACot { get; set; }
        
        [JsonProperty("needrestraint")]
        public bool? NeedRestraint { get; set; }
        
        [JsonProperty("needstretcher")]
        public bool? NeedStretcher { get; set; }
        
        [JsonProperty("needsuction")]
        public bool? NeedSuction { get; set; }
        
        [JsonProperty("needwheelchair")]
        public bool? NeedWheelChair { get; set; }
        
        [JsonProperty("patientdata")]
        public string PatientData { get; set; }
        
        [JsonProperty("physician")]
        public string Physician { get; set; }
        
        [JsonProperty("referringphysician")]
        public string ReferringPhysician { get; set; }
        
        [JsonProperty("specialequipment")]
        public string SpecialEquipment { get; set; }
        
        [JsonProperty("timeadvancedschedule")]
        public DateTimeOffset? TimeAdvancedSchedule { get; set; }
        
        [JsonProperty("timeappointment")]
        public DateTimeOffset? TimeAppointment { get; set; }
        
        [JsonProperty("timecalltaken")]
        public DateTimeOffset? TimeCallTaken { get; set; }
        
        [JsonProperty("timepickuppromised")]
        public DateTimeOffset? TimePickupPromised { get; set; }
        
        [JsonProperty("timepickuprequested")]
        public DateTimeOffset? TimePickupRequested { get; set; }
        
        [JsonProperty("timereturn")]
        public DateTimeOffset? TimeReturn { get; set; }
        
        [JsonProperty("waitandreturn")]
        public bool? WaitAndReturn { get; set; }
        
        [JsonProperty("warnonlastcall")]
        public bool? WarnOnLastCall { get; set; }
    }

    /// <summary>
    /// This is a free-form name/value pair. Entries with the same Name are kept side by side in the
    /// list.
    /// </summary>
    public class IncidentUserDataField
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("value")]
        public string Value { get; set; }
    }

    /// <summary>
    /// An involved person carries stored fields plus read-only exact-match fields. Those fields are
    /// derived from the stored ones each time the object is serialized.
    /// </summary>
    public class InvolvedPerson
    {
        [JsonProperty("_discriminator")]
        public string _Discriminator { get; set; }

        /// <summary>
        /// Gets or sets the name of the person.
        /// </summary>
        /// <value>
        /// The name of the person.
        /// </value>
        [JsonProperty("_opersonname")]
        public PersonName PersonName { get; set; }

        /// <summary>
        /// Gets or sets the operator license number.
        /// </summary>
        /// <value>
        /// The operator license number.
        /// </value>
        [JsonProperty("operatorlicensenumber")]
        public string OperatorLicenseNumber { get; set; }

        /// <summary>
        /// Gets or sets the operator license records check state.
        /// </summary>
        /// <value>
        /// The operator license record check state.
        /// </value>
        [JsonProperty("operatorlicenserecordscheckstate")]
        public string OperatorLicenseRecordsCheckState { get; set; }

        /// <summary>
        /// Gets or sets the date of birth.
        /// </summary>
        /// <value>
        /// The date of birth.
        /// </value>
        [JsonProperty("dateofbirth")]
        public DateTimeOffset? DateOfBirth { get; set; }

        /// <summary>
        /// Gets or sets the age.
        /// </summary>
        /// <value>
        /// The age.
        /// </value>
        [JsonProperty("age")]
        public int? Age { get; set; }

        /// <summary>
        /// Gets or sets the minimum age.
        /// </summary>
        /// <value>
        /// The minimum.
        /// </value>
        [JsonProperty("agemin")]
        public int? AgeMin { get; set; }

        /// <summary>
        /// Gets or sets the maximum age.
        /// </summary>
        /// <value>
        /// The maximum.
        /// </value>
        [JsonProperty("agemax")]
        public int? AgeMax { get; set; }

        /// <summary>
        /// Gets or sets the weight.
        /// </summary>
        /// <value>
        /// The weight.
        /// </value>
        [JsonProperty("weight")]
        public int? Weight { get; set; }

        /// <summary>
        /// Gets or sets the minimum weight.
        /// </summary>
        /// <value>
        /// The minimum.
        /// </value>
        [JsonProperty("weightmin")]
        public int? WeightMin { get; set; }

        /// <summary>
        /// Gets or sets the maximum weight.
        /// </summary>
        /// <value>
        /// The maximum.
        /// </value>
        [JsonProperty("weightmax")]
        public int? WeightMax { get; set; }

        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        /// <value>
        /// The height.
        /// </value>
        [JsonProperty("height")]
        public int? Height { get; set; }

        /// <summary>
        /// Gets or sets the minimum height.
        /// </summary>
        /// <value>
        /// The minimum.
        /// </value>
        [JsonProperty("heightmin")]
        public int? HeightMin { get; set; }

        /// <summary>
        /// Gets or sets the maximum height.
        /// </summary>
        /// <value>
        /// The maximum.
        /// </value>
        [JsonProperty("heightmax")]
        public int? HeightMax { get; set; }

        /// <summary>
        /// Gets or sets the SSN.
        /// </summary>
        /// <value>
        /// The SSN.
        /// </value>
        [JsonProperty("ssn")]
        public string SSN { get; set; }

        /// <summary>
        /// Gets or sets the type of the gender.
        /// </summary>
        /// <value>
        /// The type of the gender.
        /// </value>
        [JsonProperty("gendertype")]
        public string GenderType { get; set; }

        /// <summary>
        /// Gets or sets the type of the race.
        /// </summary>
        /// <value>
        /// The type of the race.
        /// </value>
        [JsonProperty("racetype")]
        public string RaceType { get; set; }

        /// <summary>
        /// Gets or sets the type of the hair.
        /// </summary>
        /// <value>
        /// The type of the hair.
        /// </value>
        [JsonProperty("hairtype")]
        public string HairType { get; set; }

        /// <summary>
        /// Gets or sets the type of the eyes.
        /// </summary>
        /// <value>
        /// The type of the eyes.
        /// </value>
        [JsonProperty("eyestype")]
        public string EyesType { get; set; }

        /// <summary>
        /// Gets or sets the address street.
        /// </summary>
        /// <value>
        /// The address street.
        /// </value>
        [JsonProperty("addressstreet")]
        public string AddressStreet { get; set; }

        /// <summary>
        /// Gets or sets the address apartment.
        /// </summary>
        /// <value>
        /// The address apartment.
        /// </value>
        [JsonProperty("addressapt")]
        public string AddressApt { get; set; }

        /// <summary>
        /// Gets or sets the city.
        /// </summary>
        /// <value>
        /// The city.
        /// </value>
        [JsonProperty("city")]
        public string City { get; set; }

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        /// <value>
        /// The state.
        /// </value>
        [JsonProperty("recordscheckstate")]
        public string RecordsCheckState { get; set; }

        /// <summary>
        /// Gets or sets the zip.
        /// </summary>
        /// <value>
        /// The zip.
        /// </value>
        [JsonProperty("zip")]
        public string Zip { get; set; }

        /// <summary>
        /// Gets the full address text.
        /// </summary>
        /// <value>
        /// The full address text.
        /// </value>
        [JsonProperty("exactmatchfulladdress")]
        public string FullAddressText
        {
            // This property is computed on each read and has no setter. Json.NET writes it on
            // serialization and cannot fill it on deserialization. Parts go in the order street,
            // city, state, zip, then the apartment with an "Apt " prefix, even though the
            // apartment is declared next to the street. Parts that are null or empty are skipped.
            // Example: "12 Main St", "Springfield", "IL", "62701", "4B" gives "12 Main St
            // Springfield IL 62701 Apt 4B".
            get
            {
                var result = new System.Text.StringBuilder();
                if (!string.IsNullOrEmpty(this.AddressStreet))
                    result.Append(this.AddressStreet + " ");
                if (!string.IsNullOrEmpty(this.City))
                    result.Append(this.City + " ");
                // This field feeds the state position in the address. Its documentation calls it
                // the state.
                if (!string.IsNullOrEmpty(this.RecordsCheckState))
                    result.Append(this.RecordsCheckState + " ");
                if (!string.IsNullOrEmpty(this.Zip))
                    result.Append(this.Zip + " ");
                // The apartment is appended last without a trailing space, so the Trim call does
                // not change it.
                if (!string.IsNullOrEmpty(this.AddressApt))
                    result.Append("Apt " + this.AddressApt);
                // Each part except the apartment adds a trailing space, so Trim removes the last
                // one when there is no apartment. When every part is null or empty, the result is
                // "" and never null, so the key is still written with an empty value.
                return result.ToString().Trim();
            }
        }

        /// <summary>
        /// Gets or sets the phone.
        /// </summary>
        /// <value>
        /// The phone.
        /// </value>
        [JsonProperty("phone")]
        public string Phone { get; set; }

        /// <summary>
        /// Gets or sets the hat.
        /// </summary>
        /// <value>
        /// The hat.
        /// </value>
        [JsonProperty("hat")]
        public string Hat { get; set; }

        /// <summary>
        /// Gets or sets the jacket.
        /// </summary>
        /// <value>
        /// The jacket.
        /// </value>
        [JsonProperty("jacket")]
        public string Jacket { get; set; }

        /// <summary>
        /// Gets or sets the shirt.
        /// </summary>
        /// <value>
        /// The shirt.
        /// </value>
        [JsonProperty("shirt")]
        public string Shirt { get; set; }

        /// <summary>
        /// Gets or sets the pants.
        /// </summary>
        /// <value>
        /// The pants.
        /// </value>
        [JsonProperty("pants")]
        public string Pants { get; set; }

        /// <summary>
        /// Gets or sets the shoes.
        /// </summary>
        /// <value>
        /// The shoes.
        /// </value>
        [JsonProperty("shoes")]
        public string Shoes { get; set; }

        /// <summary>
        /// Gets or sets the facial.
        /// </summary>
        /// <value>
        /// The facial.
        /// </value>
        [JsonProperty("facial")]
        public string Facial { get; set; }

        /// <summary>
        /// Gets or sets the glasses.
        /// </summary>
        /// <value>
        /// The glasses.
        /// </value>
        [JsonProperty("glasses")]
        public string Glasses { get; set; }

        /// <summary>
        /// Gets or sets the build.
        /// </summary>
        /// <value>
        /// The build.
        /// </value>
        [JsonProperty("build")]
        public string Build { get; set; }

        /// <summary>
        /// Gets or sets the weapon.
        /// </summary>
        /// <value>
        /// The weapon.
        /// </value>
        [JsonProperty("weapon")]
        public string Weapon { get; set; }

        /// <summary>
        /// Gets or sets the flight direction.
        /// </summary>
        /// <value>
        /// The flight direction.
        /// </value>
        [JsonProperty("flightdirection")]
        public string FlightDirection { get; set; }

        /// <summary>
        /// Gets or sets the flight mode.
        /// </summary>
        /// <value>
        /// The flight mode.
        /// </value>
        [JsonProperty("flightmode")]
        public string FlightMode { get; set; }

        /// <summary>
        /// Gets or sets the type of the incident supplement person.
        /// </summary>
        /// <value>
        /// The type of the incident supplement person.
        /// </value>
        [JsonProperty("incidentsupplementpersontype")]
        public string IncidentSupplementPersonType { get; set; }

        /// <summary>
        /// Gets or sets the characteristics.
        /// </summary>
        /// <value>
        /// The characteristics.
        /// </value>
        [JsonProperty("characteristics")]
        public string Characteristics { get; set; }

        /// <summary>
        /// Gets or sets the comments.
        /// </summary>
        /// <value>
        /// The comments.
        /// </value>
        [JsonProperty("comments")]
        public string Comments { get; set; }

        [JsonProperty("exactmatchdemographicsone")]
        public string ExactMatchDemographicsOne
        {
            // A new ExactMatchCADPersonDemographics is built from the current field values on
            // every read. Nothing is cached, so each serialization builds one helper for each of
            // the four demographics properties. The value always reflects the fields at that
            // moment.
            get
            {
                var res = new ExactMatchCADPersonDemographics(this);
                return res.GeneratePersonDemographicsOne();
            }
        }

        [JsonProperty("exactmatchdemographicstwo")]
        public string ExactMatchDemographicsTwo
        {
            // This is built from scratch on each read like the first demographics field. It has no
            // setter, so it is output only and is ignored when a document is read back.
            get
            {
                var res = new ExactMatchCADPersonDemographics(this);
                return res.GeneratePersonDemographicsTwo();
            }
        }

        [JsonProperty("exactmatchdemographicsthree")]
        public string ExactMatchDemographicsThree
        {
            // This is built from scratch on each read like the first demographics field. It has no
            // setter, so it is output only and is ignored when a document is read back.
            get
            {
                var res = new ExactMatchCADPersonDemographics(this);
                return res.GeneratePersonDemographicsThree();
            }
        }

        [JsonProperty("exactmatchdemographicsfour")]
        public string ExactMatchDemographicsFour
        {
            // This is built from scratch on each read like the first demographics field. It has no
            // setter, so it is output only and is ignored when a document is read back.
            get
            {
                var res = new ExactMatchCADPersonDemographics(this);
                return res.GeneratePersonDemographicsFour();
            }
        }
    }

    /// <summary>
    /// An involved property carries stored fields plus one derived exact-match field. That field is
    /// recomputed on each serialization.
    /// </summary>
    public class InvolvedProperty
    {
        [JsonProperty("serialnumber")]
        public string SerialNumber { get; set; }

        [JsonProperty("article")]
        public string Article { get; set; }

        [JsonProperty("brand")]
        public string Brand { get; set; }

        [JsonProperty("incidentsupplementpropertytype")]
        public string IncidentSupplementPropertyType { get; set; }

        [JsonProperty("exactmatchcadpropertyone")]
        public string ExactMatchPropertyOne
        {
            // This is derived from the current field values through a new ExactMatchCADProperty on
            // every read. It is written on serialization and never read back, because it has no
            // setter.
            get
            {
                var res = new ExactMatchCADProperty(this);
                return res.GenerateExactMatchPropertyOne();
            }
        }
    }
    #endregion
}
