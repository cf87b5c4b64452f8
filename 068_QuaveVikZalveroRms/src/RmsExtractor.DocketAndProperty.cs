/*
 * Reads a case's docket, drug-property and other-property records from RMS data files and maps
 * them into the application's data objects. Each public method first resolves the agency code from
 * the case number through CaseNumberManager, because every lookup description and federal code is
 * fetched per agency. It then opens the relevant data file through a DALC, searches by a case or
 * case-and-offense index, and copies fields across. Numeric strings go through TryParse, so an
 * unparseable value leaves the target property at its default. Owners of property items are
 * fetched by person type through other extractor methods, and case numbers ending in "-AC" also
 * pull damage data from CRPROP.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.DataObjects;
using ZalveroEnumerations = QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Rms
{
  public partial class RmsExtractor : IDisposable
  {
    #region Methods

    /// <summary>
    /// Returns a Docket for one case and offense. If no DOCKET record matches the case-offense
    /// index, the result is a new Docket with nothing copied into it. excludeOfficerInformation is
    /// passed to GetDocketOfficers, so true yields an empty officer list.
    /// </summary>
    public Docket GetDocketInformation(string caseNumber, int offenseSequence, bool excludeOfficerInformation)
    {
      DataObjects.Docket docket = new DataObjects.Docket();

      string agencyCode;

      // The agency code must be known before the docket is read, since every lookup description
      // below is resolved for that agency.
      using (CaseNumberManager caseManager = new CaseNumberManager(_quasaLin))
        agencyCode = caseManager.GetAgencyCodeFromCaseNumber(caseNumber);

      // The DALC is disposed when the using block ends, so the DOCKET file stays open only while
      // the record is read and mapped.
      using (Common.DataAccess.DocketDALC docketDalc = new Common.DataAccess.DocketDALC(_quasaLin.DataFilePath("DOCKET"), " ", true, Common.Enumerations.BtrFileMode.Open, -1, " "))
      {
        Common.Objects.Docket rmsDocket = new Common.Objects.Docket();
        rmsDocket.AutoTrimFields = true;
        rmsDocket.Casenum = caseNumber;
        // The offense sequence is stored in its string form, e.g. 3 becomes "3", and is used
        // together with Casenum as the key for the CASE_OFFENSE index.
        rmsDocket.OffenseNum = offenseSequence.ToString();
        // Get fills rmsDocket through ref only when a matching record exists. All the mapping
        // below runs only on that success.
        if (docketDalc.Get(ref rmsDocket, (short)Common.DataAccess.DockettMAP.INDEX.CASE_OFFENSE))
        {
          //Almost all the values
          docket.DocketNumber = rmsDocket.DocketNum;
          // Each coded field is copied raw, and its description then comes from the RMS lookup
          // table for this agency. The code is kept even when no description is found.
          docket.CourtHearingType.Code = rmsDocket.CourtStatus;
          docket.CourtHearingType.Description = _lookupDataManager.GetDescriptionFromCode(ZalveroEnumerations.LookupTableType.Rms, "4150", rmsDocket.CourtStatus, agencyCode);
          docket.CourtAppearDate = rmsDocket.CourtDate;
          docket.CourtAppearTime = rmsDocket.CourtTime;
          docket.Disposition.Code = rmsDocket.DispOfCharge;
          docket.Disposition.Description = _lookupDataManager.GetDescriptionFromCode(ZalveroEnumerations.LookupTableType.Rms, "1950", rmsDocket.DispOfCharge, agencyCode);
          docket.DispositionDate = rmsDocket.Dispdate;
          // Fine is converted only when non-empty, so a blank field leaves docket.Fine at its
          // default rather than passing an empty string to Convert2Decimal.
          if (!string.IsNullOrEmpty(rmsDocket.Fine))
            docket.Fine = Common.ConvertHelper.Convert2Decimal(rmsDocket.Fine);

          docket.TypeOfCase = rmsDocket.TypeOfCase_AROC;
          docket.OutsideAgencyReference = rmsDocket.OutsideAgencyReference;
          docket.CourtChargeReference = rmsDocket.CourtChargeReference;
          docket.ChargeCode = rmsDocket.ChargeCode;
          docket.Sentence = rmsDocket.Sentence;

          docket.CreatedDate = rmsDocket.CreatedDate;
          docket.CreatedTime = rmsDocket.CreatedTime;
          docket.CreatedID = rmsDocket.CreatedID;
          docket.ModifiedDate = rmsDocket.ModifiedDate;
          docket.ModifiedTime = rmsDocket.ModifiedTime;
          docket.ModifiedID = rmsDocket.ModifiedID;

          //Docket officers
          docket.Officers = GetDocketOfficers(rmsDocket, excludeOfficerInformation);

          //Court information
          using (Organization courtOrganization = new Organization())
          {
            courtOrganization.OrganizationID = rmsDocket.CourtCode;
            // The court code returns a whole lookup record typed as object. On null, the
            // organization keeps only its OrganizationID, but it is still attached to the docket.
            object rmtable = _lookupDataManager.GetLookupRecord(ZalveroEnumerations.LookupTableType.Rms, "1900", rmsDocket.CourtCode, agencyCode);
            if (rmtable != null)
            {
              // The record is cast to Rmtables and disposed once its name, ORI, address and phone
              // have been copied out.
              using (Common.Objects.Rmtables rms = (Common.Objects.Rmtables)rmtable)
              {
                courtOrganization.OrganizationName = rms.Desc;
                courtOrganization.OrganizationType = ZalveroEnumerations.OrganizationType.CourtHouse;
                courtOrganization.OriNumber = rms.ORI;
                using (Location courtLocation = new Location())
                {
                  courtLocation.Jurisdiction.Code = rms.Jur;
                  // The jurisdiction description comes from the Address lookup table rather than
                  // the RMS table used for the other docket codes.
                  courtLocation.Jurisdiction.Description = _lookupDataManager.GetDescriptionFromCode(ZalveroEnumerations.LookupTableType.Address, "JR", rms.Jur, agencyCode);
                  courtLocation.City = rms.CITY;
                  courtLocation.State = rms.State;
                  courtLocation.Zip = rms.ZIP;
                  courtLocation.StreetNum = rms.StreetNum;
                  courtLocation.StreetPreDir = rms.StreetPreDir;
                  courtLocation.StreetName = rms.StreetName;
                  courtLocation.StreetSuf = rms.StreetSuf;
                  courtLocation.StreetPostDir = rms.StreetPostDir;
                  courtLocation.StreetApt = rms.StreetApt;
                  courtOrganization.Address = courtLocation;
                }
                //only one phone # is maintained in _RMTABLE_RECORD
                if (!string.IsNullOrEmpty(rms.PhoneNumber))
                {
                  // The single stored phone number becomes the primary Phone contact entry. An
                  // empty number adds no contact at all.
                  using (ContactInformation contactInformation = new ContactInformation())
                  {
                    contactInformation.InfoType = ZalveroEnumerations.ContactInfoType.Phone;
                    contactInformation.ContactInfo = rms.PhoneNumber;
                    contactInformation.PrimaryIndicator = true;
                    courtOrganization.ContactInformationList.Add(contactInformation);
                  }
                }
              }
            }
            docket.Court = courtOrganization;
          }
        }
        // The RMS record is disposed after mapping whether or not Get found a match.
        if (rmsDocket != null)
          rmsDocket.Dispose();
      }

      return docket;
    }

    /// <summary>
    /// Builds the officer list from five ID fields of the RMS docket: arresting, assisting,
    /// booking, court and complainant, in that order. Each ID goes through
    /// CommonExtractor.GetOfficer with "1" as the third argument. An officer whose returned
    /// OfficerId is empty is skipped, so blank IDs add nothing. When excludeOfficerInformation is
    /// true, no lookup runs and the list is returned empty.
    /// </summary>
    private List<Officer> GetDocketOfficers(Common.Objects.Docket docket, bool excludeOfficerInformation)
    {
      List<Officer> officers = new List<Officer>();

      if (!excludeOfficerInformation)
      {
        // One CommonExtractor serves all five lookups and is disposed after them.
        using (QuaveVik.Zalvero.Business.Common.CommonExtractor commonExtractor = new QuaveVik.Zalvero.Business.Common.CommonExtractor(_quasaLin))
        {
          //Arresting
          Officer interviewingOfficer = commonExtractor.GetOfficer(docket.ArrestingID, ZalveroEnumerations.OfficerType.Arresting, "1");
          if (!string.IsNullOrEmpty(interviewingOfficer.OfficerId))
            officers.Add(interviewingOfficer);

          //Assisting
          Officer assistingOfficer = commonExtractor.GetOfficer(docket.AssistingID, ZalveroEnumerations.OfficerType.Assisting, "1");
          if (!string.IsNullOrEmpty(assistingOfficer.OfficerId))
            officers.Add(assistingOfficer);

          //Booking 
          Officer bookingOfficer = commonExtractor.GetOfficer(docket.BookingId, ZalveroEnumerations.OfficerType.Booking, "1");
          if (!string.IsNullOrEmpty(bookingOfficer.OfficerId))
            officers.Add(bookingOfficer);

          //Court
          Officer courtOfficer = commonExtractor.GetOfficer(docket.CourtOfficerID, ZalveroEnumerations.OfficerType.Court, "1");
          if (!string.IsNullOrEmpty(courtOfficer.OfficerId))
            officers.Add(courtOfficer);

          //Complainant
          Officer complaint = commonExtractor.GetOfficer(docket.ComplainingID, ZalveroEnumerations.OfficerType.Complaint, "1");
          if (!string.IsNullOrEmpty(complaint.OfficerId))
            officers.Add(complaint);
        }
      }

      return officers;
    }

    #region Drug & CollectedDrug Methods

    /// <summary>
    /// Gets a list of PropertyDrug objects attached to the case number.
    /// </summary>
    public List<PropertyDrug> GetPropertyDrug(string caseNumber, bool ignoreExclusions)
    {
      // An empty offense sequence makes the three-argument overload search by the CASE index,
      // which returns every drug item on the case.
      return GetPropertyDrug(caseNumber, ignoreExclusions, string.Empty);
    }

    /// <summary>
    /// Gets a list of PropertyDrug objects attached to the case number and offense sequence.
    /// </summary>
    public List<PropertyDrug> GetPropertyDrug(string caseNumber, bool ignoreExclusions, string offenseSequence)
    {
      List<PropertyDrug> drugCollection = new List<PropertyDrug>();

      string agencyCode;

      using (CaseNumberManager caseManager = new CaseNumberManager(_quasaLin))
        agencyCode = caseManager.GetAgencyCodeFromCaseNumber(caseNumber);

      // The DRUG file stays open for the whole loop, because each item's mapping runs inside this
      // using block.
      using (Common.DataAccess.DrugDALC drugDalc = new Common.DataAccess.DrugDALC(_quasaLin.DataFilePath("DRUG"), " ", true, Common.Enumerations.BtrFileMode.Open, -1, " "))
      {
        List<Common.Objects.Drug> drugList = null;

        // The search template carries only the key fields: Casenum, plus LinkedToOffenseNum when
        // one offense is asked for. It is disposed as soon as GetList returns.
        using (Common.Objects.Drug drug = new Common.Objects.Drug())
        {
          drug.AutoTrimFields = true;
          drug.Casenum = caseNumber;
          // A null or empty offenseSequence selects the CASE index. Any other value selects
          // CASE_OFFENSE with it as the second key, e.g. "2" returns only drug rows linked to
          // offense 2.
          if (string.IsNullOrEmpty(offenseSequence))
          {
            drugList = drugDalc.GetList(drug, (short)Common.DataAccess.DrugtMAP.INDEX.CASE);
          }
          else
          {
            drug.LinkedToOffenseNum = offenseSequence;
            drugList = drugDalc.GetList(drug, (short)Common.DataAccess.DrugtMAP.INDEX.CASE_OFFENSE);
          }
        }

        // Each returned row becomes one PropertyDrug, added in the order the list was returned. An
        // empty list gives an empty result.
        foreach (Common.Objects.Drug rmsDrug in drugList)
        {
          rmsDrug.AutoTrimFields = true;
          using (PropertyDrug propertyDrug = new PropertyDrug())
          {
            #region Property attributes

            // A non-empty DrugID must be in a format the Guid constructor accepts. An empty ID
            // leaves PropertyGUID at its default.
            if (!string.IsNullOrEmpty(rmsDrug.DrugID))
              propertyDrug.PropertyGUID = new Guid(rmsDrug.DrugID);

            // seq is reused as the TryParse target for several integer fields. Each property is
            // assigned only when its own parse succeeds, e.g. a Seq of "A1" leaves Sequence unset
            // rather than setting it to the 0 that TryParse writes on failure.
            int seq;
            if (int.TryParse(rmsDrug.Seq, out seq))
              propertyDrug.Sequence = seq;

            if (int.TryParse(rmsDrug.LinkedToOffenseNum, out seq))
              propertyDrug.LinkedToOffenseNumber = seq;

            propertyDrug.LinkedToPersonType = rmsDrug.LinkedToPersonType;

            if (int.TryParse(rmsDrug.LinkedToPersonNum, out seq))
              propertyDrug.LinkedToPersonNumber = seq;

            // Owner lookup needs both a person type and a person number, and the number is passed
            // on as its raw string. For "S" the offender goes into Owner.PersonInformation, while
            // the other listed types replace Owner entirely. Unlisted types leave Owner untouched.
            // Type "C" is reached only through the else branch, i.e. when the person number is
            // empty, and it uses OwnerGUID instead. So "C" with a number set gets no owner.
            if (!string.IsNullOrEmpty(rmsDrug.LinkedToPersonType) && !string.IsNullOrEmpty(rmsDrug.LinkedToPersonNum))
            {
              switch (rmsDrug.LinkedToPersonType)
              {
                case "S": propertyDrug.Owner.PersonInformation = GetOffender(caseNumber, rmsDrug.LinkedToPersonNum, ignoreExclusions);
                  break;
                case "V": propertyDrug.Owner = GetVictim(caseNumber, rmsDrug.LinkedToPersonNum, ignoreExclusions);
                  break;
                case "I": propertyDrug.Owner = GetInvolvedEntity(caseNumber, rmsDrug.LinkedToPersonNum, ignoreExclusions);
                  break;
                case "E": propertyDrug.Owner = GetAcEntity(caseNumber, rmsDrug.LinkedToPersonNum);
                  break;
                case "A": propertyDrug.Owner = GetAccInvld(caseNumber, rmsDrug.LinkedToPersonNum);
                  break;
              }
            }
            else if (rmsDrug.LinkedToPersonType == "C" && !string.IsNullOrEmpty(rmsDrug.OwnerGUID))
              propertyDrug.Owner = GetCrashEntity(caseNumber, rmsDrug.OwnerGUID);

            // The description lookup runs for any code, including an empty one. The FedCode lookup
            // in the same Arrest table runs only when the code is not blank.
            propertyDrug.TypeOfLoss.Code = rmsDrug.TypeOfLoss;
            propertyDrug.TypeOfLoss.Description = _lookupDataManager.GetDescriptionFromCode(ZalveroEnumerations.LookupTableType.Arrest, "5", rmsDrug.TypeOfLoss, agencyCode);
            //Bug-11804.2 need FedTypeOfLoss for nibrs
            if (!string.IsNullOrWhiteSpace(rmsDrug.TypeOfLoss))
              propertyDrug.TypeOfLoss.FederalCode = _lookupDataManager.GetLookupData(ZalveroEnumerations.LookupTableType.Arrest, "5", rmsDrug.TypeOfLoss, "FedCode", agencyCode);

            // The property code follows the same pattern as loss type: raw code, Arrest table
            // description, and a FedCode lookup only for a non-blank code.
            propertyDrug.NibrsProperty.Code = rmsDrug.PropertyCode;
            propertyDrug.NibrsProperty.Description = _lookupDataManager.GetDescriptionFromCode(ZalveroEnumerations.LookupTableType.Arrest, "14", rmsDrug.PropertyCode, agencyCode);
            //Bug-11804.2 need PropertyConditionFederalCode for nibrs
            if (!string.IsNullOrWhiteSpace(rmsDrug.PropertyCode))
              propertyDrug.NibrsProperty.FederalCode = _lookupDataManager.GetLookupData(ZalveroEnumerations.LookupTableType.Arrest, "14", rmsDrug.PropertyCode, "FedCode", agencyCode);
            propertyDrug.PropertyOrIncident = rmsDrug.PropertyOrIncident;

            propertyDrug.PropertyNumber = rmsDrug.PropertyNum;
            // The drug type is resolved through its own Arrest table, with a description always
            // and FedCode only for a non-blank code.
            propertyDrug.DrugType.Code = rmsDrug.TypeOfDrug;
            propertyDrug.DrugType.Description = _lookupDataManager.GetDescriptionFromCode(ZalveroEnumerations.LookupTableType.Arrest, "6", rmsDrug.TypeOfDrug, agencyCode);
            //Bug-11804.2 add FederalCode for nibrs
            if (!string.IsNullOrWhiteSpace(rmsDrug.TypeOfDrug))
              propertyDrug.DrugType.FederalCode = _lookupDataManager.GetLookupData(ZalveroEnumerations.LookupTableType.Arrest, "6", rmsDrug.TypeOfDrug, "FedCode", agencyCode);

            propertyDrug.PropertyDescription = rmsDrug.DrugDesc;

            // The estimated and recovered measurement types both use the same Arrest table, so
            // they are resolved from one code set.
            propertyDrug.MeasurementType.Code = rmsDrug.TypeOfMeasure;
            propertyDrug.MeasurementType.Description = _lookupDataManager.GetDescriptionFromCode(ZalveroEnumerations.LookupTableType.Arrest, "7", rmsDrug.TypeOfMeasure, agencyCode);
            //Bug-11804.2 add FederalCode for nibrs
            if (!string.IsNullOrWhiteSpace(rmsDrug.TypeOfMeasure))
              propertyDrug.MeasurementType.FederalCode = _lookupDataManager.GetLookupData(ZalveroEnumerations.LookupTableType.Arrest, "7", rmsDrug.TypeOfMeasure, "FedCode", agencyCode);

            // quantityAndValue is shared by the four decimal fields, and each is set only if its
            // own string parses, e.g. EstQuantity "1.5" sets Quantity to 1.5, while "" leaves it
            // unset.
            decimal quantityAndValue;
            if (decimal.TryParse(rmsDrug.EstQuantity, out quantityAndValue))
              propertyDrug.Quantity = quantityAndValue;

            if (decimal.TryParse(rmsDrug.ESTValue, out quantityAndValue))
              propertyDrug.Value = quantityAndValue;

            propertyDrug.RecoveredDate = rmsDrug.RecoveredDate;

            propertyDrug.RecoveredMeasurementType.Code = rmsDrug.RecoveredMeasure;
            propertyDrug.RecoveredMeasurementType.Description = _lookupDataManager.GetDescriptionFromCode(ZalveroEnumerations.LookupTableType.Arrest, "7", rmsDrug.RecoveredMeasure, agencyCode);
            //Bug-11804.2 add FederalCode for nibrs
            if (!string.IsNullOrWhiteSpace(rmsDrug.RecoveredMeasure))
              propertyDrug.RecoveredMeasurementType.FederalCode = _lookupDataManager.GetLookupData(ZalveroEnumerations.LookupTableType.Arrest, "7", rmsDrug.RecoveredMeasure, "FedCode", agencyCode);
            
            if (decimal.TryParse(rmsDrug.RecoveredQuantity, out quantityAndValue))
              propertyDrug.RecoveredQuantity = quantityAndValue;

            if (decimal.TryParse(rmsDrug.RecoveredValue, out quantityAndValue))
              propertyDrug.RecoveredValue = quantityAndValue;

            propertyDrug.OriginalCaseNumber = rmsDrug.OriginalCaseNum;
            // The original case sequence keeps the same rule: an unparseable string leaves
            // OriginalCaseSequence unset.
            if (int.TryParse(rmsDrug.OriginalCaseSeq, out seq))
              propertyDrug.OriginalCaseSequence = seq;
            
            // The stored flag strings for CreatedInArrest and UsedAsEvidence are turned into
            // booleans by StringHelper.GetBooleanValue.
            propertyDrug.CreatedInArrest = Common.StringHelper.GetBooleanValue(rmsDrug.CreatedInArrest);

            propertyDrug.EnteredDate = rmsDrug.EnteredDate;
            propertyDrug.UsedAsEvidence = Common.StringHelper.GetBooleanValue(rmsDrug.UsedAsEvidence);
            
            propertyDrug.FieldTestResult = rmsDrug.FieldTestPosNeg;
            propertyDrug.LabNumber = rmsDrug.LabNum;
            propertyDrug.LabTestResults = rmsDrug.Analysis;

            propertyDrug.SeizureLocation = rmsDrug.SiezureLocation;
            
            if (int.TryParse(rmsDrug.NumberOfLocations, out seq))
              propertyDrug.NumberOfLocations = seq;


            // Only case numbers ending in "-AC" get CRPROP data. The record is matched on case
            // number plus this drug's Seq stored as StateFormItemNumber, through the CASE_SEQ
            // index. A separate CRPROP handle is opened for each drug item.
            if (caseNumber.EndsWith("-AC"))
            {
              using (Common.DataAccess.CrPropDALC ddDalc = new Common.DataAccess.CrPropDALC(_quasaLin.DataFilePath("CRPROP"), " ", true, Common.Enumerations.BtrFileMode.Open, -1, " "))
              {
                Common.Objects.CrProp ddProp = new Common.Objects.CrProp();
                ddProp.AutoTrimFields = true;
                ddProp.CaseNum = caseNumber;
                ddProp.StateFormItemNumber = rmsDrug.Seq;
                if (ddDalc.Get(ref ddProp, (short)Common.DataAccess.CrPropMAP.INDEX.CASE_SEQ))
                {
                  // int.Parse expects the matched record's item number to be numeric, e.g. "4"
                  // becomes 4. This differs from the TryParse calls used for the DRUG fields.
                  propertyDrug.StateFormItemNumber = int.Parse(ddProp.StateFormItemNumber);
                  propertyDrug.DamageDescription = ddProp.DamageDescription;
                  decimal damageEstimate;
                  // DamageEstimate is set only when the stored string parses as a decimal.
                  // Otherwise it stays at its default.
                  if (decimal.TryParse(ddProp.DamageEstimate, out damageEstimate))
                    propertyDrug.DamageEstimate = damageEstimate;

                  propertyDrug.StateFormTypeCode = ddProp.StateFormTypeCode;
                  propertyDrug.FeetFromCurb = ddProp.FeetFromCurb;
                }
              }
            }
            #endregion
            drugCollection.Add(propertyDrug);
          }
        }
      }

      return drugCollection;
    }
    #endregion

    #region Other Methods
    /// <summary>
    /// Gets a list of PropertyOther objects attached to the case number.
    /// </summary>
    public List<PropertyOther> GetPropertyOther(string caseNumber, bool ignoreExclusions)
    {
      // An empty offense sequence selects the CASE index in the overload below, returning all
      // other-property items on the case.
      return GetPropertyOther(caseNumber, ignoreExclusions, string.Empty);
    }

    /// <summary>
    /// Gets a list of PropertyOther objects attached to the case number and offense sequence.
    /// </summary>
    public List<PropertyOther> GetPropertyOther(string caseNumber, bool ignoreExclusions, string offenseSequence)
    {
      List<PropertyOther> returningCollection = new List<PropertyOther>();

      string agencyCode;

      using (CaseNumberManager caseManager = new CaseNumberManager(_quasaLin))
        agencyCode = caseManager.GetAgencyCodeFromCaseNumber(caseNumber);

      using (Common.DataAccess.OtherDALC otherDalc = new Common.DataAccess.OtherDALC(_quasaLin.DataFilePath("OTHER"), " ", true, Common.Enumerations.BtrFileMode.Open, -1, " "))
      {
        List<Common.Objects.Other> otherList = null;
        // Only Casenum, and LinkedToOffenseNum when offenseSequence is non-empty, are set on the
        // template before it is used as the search key.
        using (Common.Objects.Other other = new Common.Objects.Other())
        {
          other.AutoTrimFields = true;
          other.Casenum = caseNumber;
          // Null or empty selects the CASE index. Otherwise CASE_OFFENSE returns only rows linked
          // to that offense sequence.
          if (string.IsNullOrEmpty(offenseSequence))
          {
            otherList = otherDalc.GetList(other, (short)Common.DataAccess.OthertMAP.INDEX.CASE);
          }
          else
          {
            other.LinkedToOffenseNum = offenseSequence;
            otherList = otherDalc.GetList(other, (short)Common.DataAccess.OthertMAP.INDEX.CASE_OFFENSE);
          }
        }

        // Each OTHER row produces one PropertyOther in list order. An empty list yields an empty
        // collection.
        foreach (Common.Objects.Other rmsOther in otherList)
        {
          rmsOther.AutoTrimFields = true;
          using (PropertyOther propertyOther = new PropertyOther())
          {
            #region Property attributes

            // A non-empty OtherID must parse as a GUID. An empty one leaves PropertyGUID unset.
            if (!string.IsNullOrEmpty(rmsOther.OtherID))
              propertyOther.PropertyGUID = new Guid(rmsOther.OtherID);

            int seq;
            if (int.TryParse(rmsOther.Seq, out seq))
              propertyOther.Sequence = seq;

            if (int.TryParse(rmsOther.LinkedToOffenseNum, out seq))
              propertyOther.LinkedToOffenseNumber = seq;

            propertyOther.LinkedToPersonType = rmsOther.LinkedToPersonType;

            if (int.TryParse(rmsOther.LinkedToPersonNum, out seq))
              propertyOther.LinkedToPersonNumber = seq;

            // Owner resolution matches the drug path: both type and number are needed for the
            // switch, "S" fills Owner.PersonInformation, and "C" is handled only when the person
            // number is empty and OwnerGUID is set.
            if (!string.IsNullOrEmpty(rmsOther.LinkedToPersonType) && !string.IsNullOrEmpty(rmsOther.LinkedToPersonNum))
            {
              switch (rmsOther.LinkedToPersonType)
              {
                case "S": propertyOther.Owner.PersonInformation = GetOffender(caseNumber, rmsOther.LinkedToPersonNum, ignoreExclusions);
                  break;
                case "V": propertyOther.Owner = GetVictim(caseNumber, rmsOther.LinkedToPersonNum, ignoreExclusions);
                  break;
                case "I": propertyOther.Owner = GetInvolvedEntity(caseNumber, rmsOther.LinkedToPersonNum, ignoreExclusions);
                  break;
                case "E": propertyOther.Owner = GetAcEntity(caseNumber, rmsOther.LinkedToPersonNum);
                  break;
                case "A": propertyOther.Owner = GetAccInvld(caseNumber, rmsOther.LinkedToPersonNum);
                  break;
              }
            }
            else if (rmsOther.LinkedToPersonType == "C" && !string.IsNullOrEmpty(rmsOther.OwnerGUID))
              propertyOther.Owner = GetCrashEntity(caseNumber, rmsOther.OwnerGUID);

            propertyOther.TypeOfLoss.Code = rmsOther.TypeOfLoss;
            // Loss type and property code descriptions come from the same Arrest tables as drug
            // items, with FedCode fetched only for non-blank codes.
            propertyOther.TypeOfLoss.Description = _lookupDataManager.GetDescriptionFromCode(ZalveroEnumerations.LookupTableType.Arrest, "5", rmsOther.TypeOfLoss, agencyCode);
            if (!string.IsNullOrWhiteSpace(rmsOther.TypeOfLoss))
              propertyOther.TypeOfLoss.FederalCode = _lookupDataManager.GetLookupData(ZalveroEnumerations.LookupTableType.Arrest, "5", rmsOther.TypeOfLoss, "FedCode", agencyCode);

            propertyOther.NibrsProperty.Code = rmsOther.PropertyCode;
            propertyOther.NibrsProperty.Description = _lookupDataManager.GetDescriptionFromCode(ZalveroEnumerations.LookupTableType.Arrest, "14", rmsOther.PropertyCode, agencyCode);
            if (!string.IsNullOrWhiteSpace(rmsOther.PropertyCode))
              propertyOther.NibrsProperty.FederalCode = _lookupDataManager.GetLookupData(ZalveroEnumerations.LookupTableType.Arrest, "14", rmsOther.PropertyCode, "FedCode", agencyCode);
            propertyOther.PropertyOrIncident = rmsOther.PropertyOrIncident;

            propertyOther.PropertyNumber = rmsOther.PropertyNumIfUsed;
            propertyOther.PropertyDescription = rmsOther.PropertyDesc;
            propertyOther.SerialNumber = rmsOther.SerialNum;

            decimal quantityAndValue;
            // Quantity, value and the recovered amounts each stay unset when their strings do not
            // parse as decimals.
            if (decimal.TryParse(rmsOther.Quantity, out quantityAndValue))
              propertyOther.Quantity = quantityAndValue;

            if (decimal.TryParse(rmsOther.ESTValue, out quantityAndValue))
              propertyOther.Value = quantityAndValue;

            propertyOther.RecoveredDate = rmsOther.RecoveredDate;

            if (decimal.TryParse(rmsOther.RecoveredQuantity, out quantityAndValue))
              propertyOther.RecoveredQuantity = quantityAndValue;

            if (decimal.TryParse(rmsOther.RecoveredValue, out quantityAndValue))
              propertyOther.RecoveredValue = quantityAndValue;

            propertyOther.OriginalCaseNumber = rmsOther.OrgCaseNum;
            if (int.TryParse(rmsOther.OrgCaseSeq, out seq))
              propertyOther.OriginalCaseSequence = seq;

            propertyOther.CreatedInArrest = Common.StringHelper.GetBooleanValue(rmsOther.CreatedInArrest);

            propertyOther.EnteredDate = rmsOther.EnteredDate;
            propertyOther.UsedAsEvidence = Common.StringHelper.GetBooleanValue(rmsOther.UsedAsEvidence);

            // The state and NCIC reference fields are copied as stored, with no lookup.
            propertyOther.StateReferenceStatus = rmsOther.StateRefStat;
            propertyOther.StateReferenceDate = rmsOther.StateRefDate;
            propertyOther.StateReferenceNumber = rmsOther.StateRefNum;
            propertyOther.NcicReferenceStatus = rmsOther.NCICRefStat;
            propertyOther.NcicReferenceDate = rmsOther.NCICRefDate;
            propertyOther.NcicReferenceNumber = rmsOther.NCICRefNum;

            //Firearm
            propertyOther.FirearmCaliber = rmsOther.GunCaliber;
            // The make code is always copied. Its description comes from the GUNMAKE file rather
            // than the lookup manager, and only when a code is present.
            propertyOther.FirearmMake.Code = rmsOther.GunMake;
            if (!string.IsNullOrEmpty(rmsOther.GunMake))
            {
              using (Common.DataAccess.GunMakeDALC gunMakeDalc = new Common.DataAccess.GunMakeDALC(_quasaLin.DataFilePath("GUNMAKE"), " ", true, Common.Enumerations.BtrFileMode.Open, -1, " "))
              {
                List<Common.Objects.GunMake> gunMakeList = null;
                using (Common.Objects.GunMake gunMake = new Common.Objects.GunMake())
                {
                  gunMake.AutoTrimFields = true;
                  gunMake.GunCode = rmsOther.GunMake;
                  // GetList searches index 1 by GunCode and can return several rows for one code.
                  gunMakeList = gunMakeDalc.GetList(gunMake, 1);
                }

                foreach (Common.Objects.GunMake make in gunMakeList)
                {
                  make.AutoTrimFields = true;
                  // The first row whose AorI equals "A" supplies the make name and ends the loop.
                  // If no row matches, the description stays unset.
                  if (make.AorI == "A")
                  {
                    propertyOther.FirearmMake.Description = make.GunName;
                    break;
                  }
                }
              }
            }

            propertyOther.FirearmType.Code = rmsOther.GunType;
            // Firearm type, finish and country of origin each keep the raw code and take a
            // description from an RMS lookup table for the agency.
            propertyOther.FirearmType.Description = _lookupDataManager.GetDescriptionFromCode(ZalveroEnumerations.LookupTableType.Rms, "4750", rmsOther.GunType, agencyCode);
            propertyOther.FirearmFinish.Code = rmsOther.GunColor;
            propertyOther.FirearmFinish.Description = _lookupDataManager.GetDescriptionFromCode(ZalveroEnumerations.LookupTableType.Rms, "850", rmsOther.GunColor, agencyCode);
            propertyOther.CountryOfOrigin.Code = rmsOther.GunOrigin;
            propertyOther.CountryOfOrigin.Description = _lookupDataManager.GetDescriptionFromCode(ZalveroEnumerations.LookupTableType.Rms, "4800", rmsOther.GunOrigin, agencyCode);

            // FirearmAutomatic is true only for the eight listed GunType codes, compared as exact
            // strings. Anything else, including empty or null, sets false, e.g. "RI" gives true
            // and "R" gives false.
            switch (rmsOther.GunType)
            {
              case "B":
              case "BA":
              case "M":
              case "MA":
              case "PI":
              case "RA":
              case "RI":
              case "SI":
                propertyOther.FirearmAutomatic = true;
                break;
              default:
                propertyOther.FirearmAutomatic = false;
                break;
            }

            propertyOther.DepartmentCode = rmsOther.DepartmentCode;
            // FurYN is converted with the same StringHelper.GetBooleanValue used for the other
            // flag fields.
            propertyOther.IsFur = Common.StringHelper.GetBooleanValue(rmsOther.FurYN);

            // As for drugs, "-AC" cases look up CRPROP by case number and this item's Seq, and
            // copy the damage and state form fields only on a match.
            if (caseNumber.EndsWith("-AC"))
            {
              using (Common.DataAccess.CrPropDALC ddDalc = new Common.DataAccess.CrPropDALC(_quasaLin.DataFilePath("CRPROP"), " ", true, Common.Enumerations.BtrFileMode.Open, -1, " "))
              {
                Common.Objects.CrProp ddProp = new Common.Objects.CrProp();
                ddProp.AutoTrimFields = true;
                ddProp.CaseNum = caseNumber;
                ddProp.StateFormItemNumber = rmsOther.Seq;
                if (ddDalc.Get(ref ddProp, (short)Common.DataAccess.CrPropMAP.INDEX.CASE_SEQ))
                {
                  // int.Parse expects the matched item number to be numeric, while DamageEstimate
                  // below uses TryParse and stays unset if it does not parse.
                  propertyOther.StateFormItemNumber = int.Parse(ddProp.StateFormItemNumber);
                  propertyOther.DamageDescription = ddProp.DamageDescription;
                  decimal damageEstimate;
                  if (decimal.TryParse(ddProp.DamageEstimate, out damageEstimate))
                    propertyOther.DamageEstimate = damageEstimate;

                  propertyOther.StateFormTypeCode = ddProp.StateFormTypeCode;
                  propertyOther.FeetFromCurb = ddProp.FeetFromCurb;
                }
              }
            }
            #endregion
            returningCollection.Add(propertyOther);
          }
        }
      }

      return returningCollection;
    }

    #endregion

    #region Vehicle Methods

    /// <summary>
    /// Gets a list of PropertyVehicle objects attached to the case number.
    /// </summary>
    public List<Vehicle> GetPropertyVehicle(string caseNumber, bool ignoreExclusions)
    {
      // Passes an empty offense sequence so the three-argument overload returns every vehicle on
      // the case.
      return GetPropertyVehicle(caseNumber, ignoreExclusions, string.Empty);
    }
    #endregion

    #endregion Methods
  }
}
