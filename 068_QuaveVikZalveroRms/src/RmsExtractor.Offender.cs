/*
 * Builds an Offender object for one suspect in a case by reading the RMS SUSPECT1 record keyed by
 * case number and sequence, then adding data from the ALIAS1, RELATION, SUSPECT2 and SUSPECT3
 * files, from the contact and mailing-address helpers, from the NCIC code helpers and, optionally,
 * from mugshots. The case type and agency code are derived once from the case number at the start.
 * The case type chooses the involvement type and whether arrest and weapon data are read, while
 * the agency code scopes every lookup-table description. The SUSPECT1 data access object stays
 * open for the whole method because the record may be written back with a resolved person ID and
 * is read a second time for the held address. Two SSNs travel through the method: the shared one,
 * blanked for placeholder values, goes into the DTO, while the stored non-shared one keys the
 * contact, alias and mugshot lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Objects.Adapters;
using QuaveVik.Zalvero.DataObjects;
using Relation = QuaveVik.Zalvero.Common.Objects.Relation;

namespace QuaveVik.Zalvero.Rms
{
    /// <summary>
    /// A class used to get data from RMS tables.
    /// </summary>
    public partial class RmsExtractor : IDisposable
    {
        #region Methods **********

        #region GetOffender *****


        /// <summary>
        /// Populates an offender DTO with information from the RMS database.
        /// </summary>
        /// <param name="caseNumber">The case number.</param>
        /// <param name="sequenceNumber">The seqence number.</param>
        /// <param name="ignoreExclusions">If true, then exclusions will be ignored when populating this offender.</param>
        /// <returns>A fully or partially populated DTO.</returns>
        public Offender GetOffender(string caseNumber, string sequenceNumber, bool ignoreExclusions)
        {
            // Created up front so that every early exit, such as a record that is not found or is
            // excluded from sharing, still returns a non-null, empty DTO rather than null.
            Offender offender = new Offender();

            // Starts as None and is overwritten by the case number manager below. Any type other
            // than Judicial, Civil or Criminal falls to the Suspect involvement branch later.
            CaseType caseType = CaseType.None;
            string agencyCode;
            // Both values are derived from the case number alone. agencyCode scopes every
            // lookup-table description and the NCIC birthplace lookup later in the method. The
            // manager is disposed before any RMS file is opened.
            using (var cnm = new CaseNumberManager(_quasaLin))
            {
                caseType = cnm.GetCaseType(caseNumber);
                agencyCode = cnm.GetAgencyCodeFromCaseNumber(caseNumber);
            }

            // This data access object stays open until the end of the method because it is used
            // again to write back a resolved person ID and to read the record a second time before
            // the held address is built. The alias, relation, SUSPECT2 and SUSPECT3 readers are
            // all opened inside its scope.
            using (var suspect1Dalc = new Suspect1DALC(_quasaLin.DataFilePath("SUSPECT1"), " ", true, BtrFileMode.OpenNormal, -1, " "))
            {
                QuaveVik.Zalvero.Common.Objects.Suspect1 suspect1 = new QuaveVik.Zalvero.Common.Objects.Suspect1();
                suspect1.AutoTrimFields = true;
                // IncidentNum and Seq form the key that Get uses to fill in the rest of this
                // record through the ref parameter.
                suspect1.IncidentNum = caseNumber;
                suspect1.Seq = sequenceNumber;
                // When no record matches, none of the population below runs and the empty DTO
                // created above is what the method returns.
                if (suspect1Dalc.Get(ref suspect1))
                {
                    // The person ID is resolved by SSN against the master names only when the
                    // record has none, so an existing SuspectID is never replaced.
                    if (string.IsNullOrEmpty(suspect1.SuspectID))
                    {
                        //There is no ZALVERO UID. Fetch from RMS, if it exists then set the UID, else go with non-shared.
                        string personId = GetMasternamesPersonId(suspect1.SSN);

                        //Write it back so we don't need to do this again.
                        if (!string.IsNullOrEmpty(personId))
                        {
                            suspect1.SuspectID = personId;
                            // The update is made on the record as it was read, before the SSN,
                            // juvenile flag or DOB are altered in memory further down.
                            suspect1Dalc.Update(ref suspect1);
                        }
                    }


                    // The exclusion test comes after the write-back, so an excluded record can
                    // still gain a persisted SuspectID even though its DTO comes back empty. Only
                    // the exact value "Y" excludes, and ignoreExclusions bypasses the test
                    // entirely.
                    if (!ignoreExclusions && suspect1.ExcludeFromDataShare == "Y")
                    {
                        return offender;
                    }

                    // Keeps the SSN as stored, before any blanking. This value keys the
                    // contact-information, alias and mugshot lookups and is also exposed as
                    // NonSharedSSN.
                    var nonSharedSSN = suspect1.SSN;

                    // An SSN beginning with "000" is blanked in the shared field only. For such a
                    // record offender.SSN ends up empty while NonSharedSSN keeps the full stored
                    // value.
                    if (suspect1.SSN.StartsWith("000"))
                    {
                        suspect1.SSN = string.Empty;
                    }

                    #region Personal Information *****************

                    // SuspectID may be the person ID just written back. It stays empty when no
                    // master-names match was found.
                    offender.PersonID = suspect1.SuspectID;

                    offender.PersonNumber = suspect1.Seq;

                    // Judicial maps to D/Defendant and Civil to I/Involved. Criminal, None and any
                    // other case type share the S/Suspect involvement.
                    if (caseType == CaseType.Judicial)
                    {
                        offender.InvolvementType.Code = "D";
                        offender.InvolvementType.Description = "Defendant";
                    }
                    else if (caseType == CaseType.Civil)
                    {
                        offender.InvolvementType.Code = "I";
                        offender.InvolvementType.Description = "Involved";
                    }
                    else
                    {
                        offender.InvolvementType.Code = "S";
                        offender.InvolvementType.Description = "Suspect";
                    }

                    offender.SSN = suspect1.SSN;

                    offender.CreatedDate = suspect1.CreatedDate;

                    offender.CreatedTime = suspect1.CreatedTime;

                    offender.NonSharedSSN = nonSharedSSN;

                    offender.LastName = suspect1.LastName;

                    offender.FirstName = suspect1.FirstName;

                    offender.MiddleName = suspect1.MiddleName;

                    offender.NameSuffix = suspect1.NameQual;

                    offender.Suicidal = StringHelper.GetBooleanValue(suspect1.SuicidalYN);

                    offender.SexOffender = StringHelper.GetBooleanValue(suspect1.SexOffenderYN);

                    offender.ExcludeFromDataShare = StringHelper.GetBooleanValue(suspect1.ExcludeFromDataShare);

                    // Caution is copied as the raw stored value, unlike the neighbouring Y/N
                    // fields, which are converted through StringHelper.GetBooleanValue.
                    offender.Caution = suspect1.CautionYN;

                    offender.LocalId = suspect1.LocalID;

                    offender.FbiId = suspect1.FBINum;

                    offender.StateId = suspect1.StateID;

                    offender.MemberOfArmedForces = StringHelper.GetBooleanValue(suspect1.MilitaryActiveDutyYN);

                    offender.ForeignNational = StringHelper.GetBooleanValue(suspect1.ForeignNationalYN);

                    offender.CountryOfOrigin = suspect1.CountryOfOrigin;

                    offender.MissingPerson = StringHelper.GetBooleanValue(suspect1.MissingPersonYN);

                    offender.Runaway = StringHelper.GetBooleanValue(suspect1.RunawayYN);

                    // The juvenile flag is derived only when the stored flag is blank. An age that
                    // does not parse is not known and leaves the flag blank. The comparison is
                    // inclusive: with the default threshold of 17, age "17" sets "Y" and age "18"
                    // leaves the flag blank.
                    if (string.IsNullOrEmpty(suspect1.Juvenile))
                    {
                        int age = 0;

                        int juvie;

                        bool ageParsed = int.TryParse(suspect1.Age, out age);

                        if (string.IsNullOrEmpty(_quasaLin.Depart.JuvenileAge))
                        {
                            juvie = 17;
                        }
                        else
                        {
                            // If the department's juvenile age is set but not numeric, TryParse
                            // leaves the threshold at 0. Then only an age of 0 counts as
                            // juvenile.
                            int.TryParse(_quasaLin.Depart.JuvenileAge, out juvie);
                        }

                        if (ageParsed && age <= juvie)
                        {
                            // The derived flag is set on the in-memory record and reaches the DTO
                            // through the conversion just below. This method does not write it
                            // back to SUSPECT1.
                            suspect1.Juvenile = "Y";
                        }
                    }

                    offender.Juvenile = StringHelper.GetBooleanValue(suspect1.Juvenile);

                    offender.Photographed = StringHelper.GetBooleanValue(suspect1.PhotographsYN);

                    offender.Fingerprinted = StringHelper.GetBooleanValue(suspect1.FingerPrintsYN);

                    offender.FingerprintClassificationLeft = suspect1.FingerPrintIndexL;

                    offender.FingerprintClassificationRight = suspect1.FingerPrintIndexR;

                    offender.ProbationControlNumber = suspect1.ProbationControlNumber;

                    //Populate Henry fingerprint classification
                    if (!string.IsNullOrEmpty(suspect1.HenryClass1) &&
                        !string.IsNullOrEmpty(suspect1.HenryForm1) &&
                        !string.IsNullOrEmpty(suspect1.HenryClass2) &&
                        !string.IsNullOrEmpty(suspect1.HenryForm2))
                    {
                        // All four parts must be present, otherwise the classification stays
                        // unset. Parts A, B, C and D produce "A B C / D": the first three are
                        // separated by spaces and the last follows a slash.
                        offender.HenryFingerprintClassification = suspect1.HenryClass1 + " " + suspect1.HenryForm1 + " " + suspect1.HenryClass2 + " / " + suspect1.HenryForm2;
                    }


                    // Arresting offense and weapon codes are read only for Criminal cases.
                    // Judicial, Civil and other types leave ArmedWith empty and ArrestingOffense
                    // unset.
                    if (caseType == CaseType.Criminal)
                    {
                        offender.ArrestingOffense = suspect1.ArrestingOffenseNum;
                        
                        // Each non-empty weapon slot becomes one GenericCodeDescription, so
                        // ArmedWith holds zero, one or two entries in slot order. Both slots
                        // resolve their description from the same Mix lookup table, scoped to the
                        // agency.
                        if (!string.IsNullOrEmpty(suspect1.ArmedWith1))
                        {
                            GenericCodeDescription armedWith1 = new GenericCodeDescription();
                            
                            armedWith1.Code = suspect1.ArmedWith1;
                            
                            armedWith1.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Mix, "17", suspect1.ArmedWith1, agencyCode);
                            
                            // The outer check lets a whitespace-only code through, and that code
                            // still gets a description lookup. This inner check skips only the
                            // federal code lookup for such a code, which leaves FederalCode unset.
                            if (!string.IsNullOrWhiteSpace(suspect1.ArmedWith1))
                            {
                                armedWith1.FederalCode = _lookupDataManager.GetLookupData(LookupTableType.Mix, "17", suspect1.ArmedWith1, LookupData.FedCode.ToString(), agencyCode);
                            }

                            offender.ArmedWith.Add(armedWith1);

                            armedWith1 = null;
                        }

                        if (!string.IsNullOrEmpty(suspect1.ArmedWith2))
                        {
                            GenericCodeDescription armedWith2 = new GenericCodeDescription();
                            
                            armedWith2.Code = suspect1.ArmedWith2;

                            armedWith2.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Mix, "17", suspect1.ArmedWith2, agencyCode);

                            if (!string.IsNullOrWhiteSpace(suspect1.ArmedWith2))
                            {
                                armedWith2.FederalCode = _lookupDataManager.GetLookupData(LookupTableType.Mix, "17", suspect1.ArmedWith2, LookupData.FedCode.ToString(), agencyCode);
                            }

                            offender.ArmedWith.Add(armedWith2);

                            armedWith2 = null;
                        }
                    }

                    // An all-zero DOB is treated as no date, so neither DOB nor BirthYearText is
                    // filled from it.
                    if (suspect1.DOB == "00000000")
                    {
                        suspect1.DOB = string.Empty;
                    }

                    offender.DOB = suspect1.DOB;


                    //Set the year out.
                    if (suspect1.DOB.Length == 8)
                    {
                        // Only an 8-character DOB yields a birth year, taken from its first four
                        // characters. Blanked, shorter or longer values leave BirthYearText unset.
                        offender.BirthYearText = suspect1.DOB.Substring(0, 4);
                    }


                    offender.Age = suspect1.Age;

                    offender.Sex = suspect1.Sex;

                    offender.Race = suspect1.Race;

                    offender.Ethnicity = suspect1.Ethnicity;

                    offender.ResidenceStatus = suspect1.ResidentStatus;

                    offender.LicenseState = suspect1.LicenseState;

                    offender.LicenseNum = suspect1.LicenseNum;

                    offender.HeightMeasure = suspect1.Height;

                    offender.HeightMaxMeasure = suspect1.HeightMax;

                    offender.WeightMeasure = suspect1.Weight;

                    offender.WeightMaxMeasure = suspect1.WeightMax;

                    offender.EyeColorCode = suspect1.Eyes;

                    offender.HairColorCode = suspect1.Hair;

                    offender.Build = suspect1.Body;

                    offender.SkinTone = suspect1.Complexion;

                    offender.Eyewear = StringHelper.GetBooleanValue(suspect1.Glasses);

                    //Speech lookup
                    offender.Speech.Code = suspect1.Speech;
                    // Each physical-description and clothing code is copied as it is, even when
                    // empty. Its description is looked up in a SingleOccurance table selected by
                    // the numeric key and scoped to the agency.
                    offender.Speech.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.SingleOccurance, "550", suspect1.Speech, agencyCode);

                    //Ears lookup
                    offender.Ears.Code = suspect1.Ears;
                    offender.Ears.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.SingleOccurance, "650", suspect1.Ears, agencyCode);

                    //Face Lookup
                    offender.Face.Code = suspect1.Face;
                    offender.Face.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.SingleOccurance, "700", suspect1.Face, agencyCode);

                    //Nose Lookup
                    offender.Nose.Code = suspect1.Nose;
                    offender.Nose.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.SingleOccurance, "750", suspect1.Nose, agencyCode);

                    //Facial Hair Lookup
                    offender.FacialHair.Code = suspect1.FacialHair;
                    offender.FacialHair.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.SingleOccurance, "800", suspect1.FacialHair, agencyCode);

                    // Handedness gets no table lookup. Its description is filled by the switch
                    // below from fixed letters.
                    offender.Handedness.Code = suspect1.Handed;

                    //Shirt
                    offender.Shirts.Code = suspect1.ShirtCode;
                    offender.Shirts.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.SingleOccurance, "1500", suspect1.ShirtCode, agencyCode);

                    //Hat
                    offender.Hats.Code = suspect1.HatCode;
                    offender.Hats.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.SingleOccurance, "1450", suspect1.HatCode, agencyCode);

                    //Shoes
                    offender.Shoes.Code = suspect1.ShoesCode;
                    offender.Shoes.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.SingleOccurance, "1650", suspect1.ShoesCode, agencyCode);

                    //Pants
                    offender.Pants.Code = suspect1.PantsSkirtCode;
                    offender.Pants.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.SingleOccurance, "1600", suspect1.PantsSkirtCode, agencyCode);

                    //Coat
                    offender.Coats.Code = suspect1.CoatCode;
                    offender.Coats.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.SingleOccurance, "1550", suspect1.CoatCode, agencyCode);

                    //Mask
                    offender.Masks.Code = suspect1.MaskCode;
                    offender.Masks.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.SingleOccurance, "1700", suspect1.MaskCode, agencyCode);

                    //General Description
                    offender.GeneralDress.Code = suspect1.GeneralDescriptionCode;
                    offender.GeneralDress.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.SingleOccurance, "1750", suspect1.GeneralDescriptionCode, agencyCode);

                    // Only L, R and A are mapped. Any other code, including a blank one, leaves
                    // Handedness.Description at the DTO's default.
                    switch (suspect1.Handed)
                    {
                        case "L":
                            offender.Handedness.Description = "Left";
                            break;
                        case "R":
                            offender.Handedness.Description = "Right";
                            break;
                        case "A":
                            offender.Handedness.Description = "Ambidextrous";
                            break;
                    }

                    using (var heldAddress = new Location())
                    {
                        // The SUSPECT1 record is read again with the same key before the held
                        // address is built. The jurisdiction code is set only when that read
                        // succeeds, while the description lookup and the street fields below use
                        // suspect1 either way.
                        if (suspect1Dalc.Get(ref suspect1))
                        {
                            heldAddress.Jurisdiction.Code = suspect1.Jur;
                        }

                        heldAddress.Jurisdiction.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Jurisdiction, LookupData.JR.ToString(), suspect1.Jur, agencyCode);

                        heldAddress.City = suspect1.City;

                        heldAddress.State = suspect1.State;

                        heldAddress.Zip = suspect1.Zip;

                        heldAddress.StreetNum = suspect1.StreetNum;

                        heldAddress.StreetPreDir = suspect1.StreetPreDir;

                        heldAddress.StreetName = suspect1.StreetName;

                        heldAddress.StreetSuf = suspect1.StreetSuf;

                        heldAddress.StreetPostDir = suspect1.StreetPostDir;

                        heldAddress.StreetApt = suspect1.StreetApt;

                        offender.PersonAddress = heldAddress;
                    }

                    // rmsAddrDto is not declared in this method, so the mailing address comes back
                    // through a class field rather than a local. MailAddress is set only when
                    // GetMailAddress reports success.
                    if (GetMailAddress(caseNumber, GenPersonType.Suspect, sequenceNumber, out rmsAddrDto))
                    {
                        using (var mailAddress = new MailLocation())
                        {
                            mailAddress.Jurisdiction.Code = rmsAddrDto.Jur;
                            mailAddress.Jurisdiction.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Jurisdiction, LookupData.JR.ToString(), rmsAddrDto.Jur, agencyCode);
                            mailAddress.City = rmsAddrDto.City;
                            mailAddress.State = rmsAddrDto.State;
                            mailAddress.Zip = rmsAddrDto.Zip;
                            mailAddress.StreetNum = rmsAddrDto.StreetNum;
                            mailAddress.StreetPreDir = rmsAddrDto.StreetPreDir;
                            mailAddress.StreetName = rmsAddrDto.StreetName;
                            mailAddress.StreetSuf = rmsAddrDto.StreetSuf;
                            mailAddress.StreetPostDir = rmsAddrDto.StreetPostDir;
                            mailAddress.StreetApt = rmsAddrDto.StreetApt;
                            
                            // populate address lines 1 and 2
                            mailAddress.AddressLine1 = rmsAddrDto.AddressLine1;
                            mailAddress.AddressLine2 = rmsAddrDto.AddressLine2;
                            
                            offender.MailAddress = mailAddress;
                        }
                    }

                    // The contact list is fetched with the case type's integer value as a string
                    // and with the non-shared SSN, so a placeholder SSN blanked above is still
                    // passed in full. The home and work phones below are merged into this fetched
                    // list.
                    offender.ContactInformationList = GetContactInformationList(caseNumber, ((int)caseType).ToString(), nonSharedSSN);

                    if (!string.IsNullOrEmpty(suspect1.HomeTel))
                    {
                        using (ContactInformation home = new ContactInformation())
                        {
                            home.InfoType = ContactInfoType.Home;
                            home.ContactInfo = suspect1.HomeTel;

                            // A home phone already in the fetched list as a Home entry with the
                            // identical string is not added a second time. The comparison is
                            // exact, so the same number written in two formats appears twice.
                            bool alreadyExists = false;

                            foreach (var ci in offender.ContactInformationList)
                            {
                                if (ci.InfoType == ContactInfoType.Home && ci.ContactInfo == suspect1.HomeTel)
                                {
                                    alreadyExists = true;
                                    break;
                                }
                            }

                            if (!alreadyExists)
                            {
                                // Only a newly added home phone is flagged as primary. An existing
                                // matching entry keeps its own flag.
                                home.PrimaryIndicator = true;

                                offender.ContactInformationList.Add(home);
                            }
                        }
                    }

                    #endregion

                    // Aliases are found by the non-shared SSN rather than by case number and
                    // sequence.
                    using (var alias1Dalc = new Alias1DALC(_quasaLin.DataFilePath("ALIAS1"), " ", true, BtrFileMode.OpenNormal, -1, " "))
                    {
                        Alias1 alias1 = new Alias1();

                        alias1.AutoTrimFields = true;

                        alias1.SSN = nonSharedSSN;

                        List<Alias1> aliases = alias1Dalc.GetList(alias1, 0);

                        // The search record is disposed once the list has been returned. The
                        // returned rows are mapped independently below.
                        alias1.Dispose();

                        alias1 = null;

                        foreach (Alias1 a in aliases)
                        {
                            a.AutoTrimFields = true;

                            // Each alias row becomes one Person in AliasList, carrying its own
                            // SSN, DOB, soundex key and audit fields. No deduplication is done.
                            Person person = new Person();
                            
                            person.LastName = a.AliasLast;
                            
                            person.FirstName = a.AliasFirst;
                            
                            person.MiddleName = a.AliasMiddle;
                            
                            person.SSN = a.AliasSSN;
                            
                            person.DOB = a.AliasDOB;
                            
                            person.SoundexKey = a.SoundexKey;
                            
                            person.CreatedDate = a.CreatedDate;
                            
                            person.CreatedTime = a.CreatedTime;
                            
                            person.CreatedID = a.CreatedID;
                            
                            person.ModifiedDate = a.ModifiedDate;
                            
                            person.ModifiedTime = a.ModifiedTime;
                            
                            person.ModifiedID = a.ModifiedID;
                            
                            offender.AliasList.Add(person);
                        }
                    }


                    // Relations are found by case number together with this suspect's sequence
                    // number.
                    using (var relationDALC = new RelationDALC(_quasaLin.DataFilePath("RELATION"), " ", true, BtrFileMode.OpenNormal, -1, " "))
                    {
                        Relation relation = new Relation();

                        relation.AutoTrimFields = true;

                        relation.IncidentNum = caseNumber;

                        relation.SuspectSeq = suspect1.Seq;

                        List<Relation> relations = relationDALC.GetList(relation, 0);

                        relation.Dispose();

                        relation = null;

                        foreach (Relation r in relations)
                        {
                            r.AutoTrimFields = true;

                            QuaveVik.Zalvero.DataObjects.Relation rel = new QuaveVik.Zalvero.DataObjects.Relation();
                            // RelatedTo takes the victim sequence from the relation row, so each
                            // entry points at a victim in the same case.
                            rel.RelatedTo = r.VictimSeq;

                            // Only the looked-up description of the relation code is kept. The raw
                            // code itself is not stored on the DTO.
                            rel.Relationship = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Mix, "13", r.RelationCode, agencyCode);

                            rel.CreatedDate = r.CreatedDate;

                            rel.CreatedTime = r.CreatedTime;

                            rel.CreatedID = r.CreatedID;

                            rel.ModifiedDate = r.ModifiedDate;

                            rel.ModifiedTime = r.ModifiedTime;

                            rel.ModifiedID = r.ModifiedID;

                            offender.RelationshipList.Add(rel);
                        }
                    }

                    // Each SUSPECT2 row for the same case and suspect sequence becomes one scar,
                    // mark, tattoo or MO entry.
                    using (var suspect2Dalc = new Suspect2DALC(_quasaLin.DataFilePath("SUSPECT2"), " ", true, BtrFileMode.OpenNormal, -1, " "))
                    {
                        Suspect2 suspect2 = new Suspect2();

                        suspect2.AutoTrimFields = true;

                        suspect2.IncidentNum = caseNumber;

                        suspect2.SuspectSeq = suspect1.Seq;

                        List<Suspect2> suspect2Many = suspect2Dalc.GetList(suspect2, 0);

                        suspect2.Dispose();

                        suspect2 = null;

                        foreach (Suspect2 s in suspect2Many)
                        {
                            s.AutoTrimFields = true;

                            ScarMarkTattooMO smtm = new ScarMarkTattooMO();

                            // The row's type value is matched to a ScarMarkTattooMOType member
                            // through the XDriveCode attribute field of the enumeration, rather
                            // than by member name or numeric value.
                            smtm.CodeType = EnumExtensions.GetValue<ScarMarkTattooMOType>(PerformEnumerationAttributeField.XDriveCode, s.SCar_MArk_TAttoo_MO);

                            smtm.Code = s.Code;

                            smtm.Description = s.Desc;

                            smtm.CreatedDate = s.CreatedDate;

                            smtm.CreatedTime = s.CreatedTime;

                            smtm.CreatedID = s.CreatedID;

                            smtm.ModifiedDate = s.ModifiedDate;

                            smtm.ModifiedTime = s.ModifiedTime;

                            smtm.ModifiedID = s.ModifiedID;

                            offender.ScarsMarksTattoosMOs.Add(smtm);

                            smtm = null;
                        }
                    }

                    // SUSPECT3 contributes at most the single record that Get reads for this case
                    // and sequence. When it is missing, marital status, birthplace, employment,
                    // work address and family names stay unset.
                    using (var suspect3Dalc = new Suspect3DALC(_quasaLin.DataFilePath("SUSPECT3"), " ", true, BtrFileMode.OpenNormal, -1, " "))
                    {
                        Suspect3 suspect3 = new Suspect3();

                        suspect3.AutoTrimFields = true;

                        suspect3.IncidentNum = caseNumber;

                        suspect3.Seq = suspect1.Seq;

                        if (suspect3Dalc.Get(ref suspect3))
                        {
                            #region Finish Populating Offender DTO *******

                            offender.MaritalStatus.Code = suspect3.MaritalStatus;

                            // Codes 1 through 5 get fixed descriptions. Any other code keeps the
                            // copied Code with no Description.
                            switch (suspect3.MaritalStatus)
                            {
                                case "1":
                                    offender.MaritalStatus.Description = "Single";
                                    break;
                                case "2":
                                    offender.MaritalStatus.Description = "Married";
                                    break;
                                case "3":
                                    offender.MaritalStatus.Description = "Separated";
                                    break;
                                case "4":
                                    offender.MaritalStatus.Description = "Divorced";
                                    break;
                                case "5":
                                    offender.MaritalStatus.Description = "Widowed/Widower";
                                    break;
                            }

                            offender.BirthPlaceText = suspect3.Birthplace;

                            // Order matters here. The birthplace code is derived from the text
                            // stored just above, and citizenship is then derived from that code.
                            // Swapping these lines would feed an unset value to the next helper.
                            offender.BirthPlaceCode = GetNCICBirthplaceCode(offender.BirthPlaceText, agencyCode);

                            offender.CitizenshipCode = GetNCICCitizenshipCode(offender.BirthPlaceCode);

                            offender.GangAffiliationCode = suspect3.GangAffiliation;

                            offender.Employer = suspect3.EmployerOrSchoolName;

                            // A usual job of "SAME" in any letter case, or an empty one, means the
                            // current job is used as the occupation. Any other usual job takes
                            // precedence over the current job.
                            if (suspect3.UsualJob.ToUpper() == "SAME" || string.IsNullOrEmpty(suspect3.UsualJob))
                            {
                                offender.Occupation = suspect3.CurrentJob;
                            }
                            else
                            {
                                offender.Occupation = suspect3.UsualJob;
                            }

                            // The employer phone is merged by the same exact-match rule as the
                            // home phone, but it is never marked as primary.
                            if (!string.IsNullOrEmpty(suspect3.EmployerTelNum))
                            {
                                using (var work = new ContactInformation())
                                {
                                    work.InfoType = ContactInfoType.Work;
                                    work.ContactInfo = suspect3.EmployerTelNum;

                                    bool alreadyExists = false;

                                    foreach (var ci in offender.ContactInformationList)
                                    {
                                        if (ci.InfoType == ContactInfoType.Work && ci.ContactInfo == suspect3.EmployerTelNum)
                                        {
                                            alreadyExists = true;

                                            break;
                                        }
                                    }

                                    if (!alreadyExists)
                                    {
                                        offender.ContactInformationList.Add(work);
                                    }
                                }
                            }

                            // This Location is filled from the SUSPECT3 address fields and becomes
                            // WorkAddress. Its jurisdiction description is looked up in the same
                            // way as for the held and mailing addresses.
                            using (var date = new Location())
                            {
                                date.Jurisdiction.Code = suspect3.Jur;

                                date.Jurisdiction.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Jurisdiction, LookupData.JR.ToString(), suspect3.Jur, agencyCode);

                                date.City = suspect3.City;

                                date.State = suspect3.State;

                                date.Zip = suspect3.Zip;

                                date.StreetNum = suspect3.StreetNum;

                                date.StreetPreDir = suspect3.StreetPreDir;

                                date.StreetName = suspect3.StreetName;

                                date.StreetSuf = suspect3.StreetSuf;

                                date.StreetPostDir = suspect3.StreetPostDir;

                                date.StreetApt = suspect3.StreetApt;

                                offender.WorkAddress = date;
                            }

                            offender.MaidenName = suspect3.Maiden;

                            offender.SpouseLastName = suspect3.SpouseLastName;

                            offender.SpouseFirstName = suspect3.SpouseFirstName;

                            offender.SpouseMiddleName = suspect3.SpouseMiddleName;

                            offender.FatherLastName = suspect3.FatherLastName;

                            offender.FatherFirstName = suspect3.FatherFirstName;

                            offender.FatherMiddleName = suspect3.FatherMiddleName;

                            offender.MotherLastName = suspect3.MotherLastName;

                            offender.MotherFirstName = suspect3.MotherFirstName;

                            offender.MotherMiddleName = suspect3.MotherMiddleName;

                            #endregion
                        }

                        // The SUSPECT3 search record is disposed whether or not Get found a match.
                        suspect3.Dispose();

                        suspect3 = null;
                    }

                    // Mugshots are fetched by the non-shared SSN only when the class-level
                    // _ignoreImages flag is false. Otherwise ImageList keeps the DTO's default.
                    if (_ignoreImages == false)
                        offender.ImageList = GetMugshots(nonSharedSSN);
                }
            }

            // This line is reached both after full population and when the SUSPECT1 record was not
            // found, in which case the DTO is still empty. From the result alone, a caller cannot
            // tell a missing record from an excluded one.
            return offender;
        }

        #endregion

        #endregion

    }
}
