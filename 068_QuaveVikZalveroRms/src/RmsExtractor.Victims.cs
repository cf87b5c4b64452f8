/*
 * Turns the victim records of one case in the RMS data files into InvolvedEntity objects for data
 * sharing. GetVictims lists every VICTIM record for the case, drops those flagged for exclusion
 * unless told to ignore that flag, and calls GetVictim once per remaining record. GetVictim first
 * reads the case type and agency code, then gathers the victim's related offense sequence numbers
 * from VICTIMOF, then reads the single VICTIM record. It maps that record to either a Person or an
 * Organization, using _lookupDataManager for descriptions and federal codes, GetMailAddress for
 * the mail address and GetContactInformationList for contacts. Both methods depend on the shared
 * _quasaLin object for data file paths and department settings, and GetVictim also uses the
 * rmsAddrDto member that GetMailAddress fills.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.DataObjects;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common.DataAccess;

namespace QuaveVik.Zalvero.Rms
{
    public partial class RmsExtractor:IDisposable
    {
        /// <summary>
        /// Builds one victim entity from the case number and the victim sequence number. The
        /// returned object is never null. If the VICTIM record is not found, or it is excluded and
        /// ignoreExclusions is false, only RelatedOffenseSeqNumList is filled. Otherwise exactly
        /// one of PersonInformation and OrganizationInformation is set as well. The call can also
        /// write to the VICTIM file, because a missing VictimID is stored back when a master names
        /// ID is found.
        /// </summary>
        public InvolvedEntity GetVictim(string caseNumber, string sequenceNumber, bool ignoreExclusions)
        {
            InvolvedEntity tmpInvolvedEntity = new InvolvedEntity();
            // The Arrest default is always replaced by the value from CaseNumberManager before it
            // is read.
            CaseType caseType = CaseType.Arrest;
            string agencyCode;
            // Both values come from the case number alone. caseType picks Plaintiff or Victim
            // wording and feeds the contact lookup, and agencyCode is passed to every lookup call
            // below.
            using (CaseNumberManager caseNumberManager = new CaseNumberManager(_quasaLin))
            {
                caseType = caseNumberManager.GetCaseType(caseNumber);
                agencyCode = caseNumberManager.GetAgencyCodeFromCaseNumber(caseNumber);
            }
            
            #region Get Related Offense Sequence Numbers

            // Both objects are declared outside the try block so the finally block can close and
            // dispose whichever of them was created, even if the constructor or a read throws.
            VictimOfDALC victimOfDalc = null;
            VictimOf victimOf = null;
            try
            {
                // The file is opened read-only because this section only scans link records and
                // never changes them.
                victimOfDalc = new VictimOfDALC(_quasaLin.DataFilePath("VICTIMOF"), "", true, BtrFileMode.ReadOnly, -1, " ");
                victimOf = new VictimOf();
                victimOf.AutoTrimFields = true;
                // These two key fields set where the scan begins. Other fields of the search
                // record are left at their defaults.
                victimOf.IncidentNum = caseNumber;
                victimOf.VictimSeq = sequenceNumber;
                WriteToDebugFile ("Finding Record for Case: " + caseNumber + " Sequence: " + sequenceNumber);
                
                // Positions on the first record whose key is equal to or greater than the case and
                // victim sequence. A record may therefore be read even when no exact match exists,
                // and the loop below must check the keys itself.
                victimOfDalc.GetGreaterOrEqual(ref victimOf);
                WriteToDebugFile("Last Status: " + victimOfDalc.LastStatus.ToString());

                // Each pass handles one VICTIMOF link for this victim. The loop stops at end of
                // file, on any read status other than Success, or at the first record with a
                // different key.
                while (victimOfDalc.LastStatus == BtrStatus.Success)
                {
                    WriteToDebugFile("Record CaseNumber: " + victimOf.IncidentNum + " Record VictimSeqNum: " + victimOf.VictimSeq);
                    // Records are ordered by key, so the first record whose case number or victim
                    // sequence differs marks the end of this victim's links. For a victim linked
                    // to offenses 1 and 2, the scan adds both and then stops at the next victim's
                    // record.
                    if (victimOf.IncidentNum != caseNumber || victimOf.VictimSeq != sequenceNumber)
                        break;
                
                    WriteToDebugFile ("Adding to Related Offense List Sequence Number: " + victimOf.OffenseSeq);
                    // One offense sequence number is added per link record, so a victim linked to
                    // three offenses gets a list of three entries, in file order.
                    tmpInvolvedEntity.RelatedOffenseSeqNumList.Add(victimOf.OffenseSeq);
                    victimOfDalc.GetNext(ref victimOf);
                }
            }
            catch (Exception Exc)
            {
                // A read error is logged and not rethrown. Offense numbers gathered before the
                // error stay in the list, and the method goes on to read the victim record.
                WriteToDebugFile("Error accessing VictimOF Record: " + Exc.ToString());
            }
            finally
            {
                if (victimOfDalc != null)
                {
                    // The file is closed before Dispose, then the variable is set to null so no
                    // later code in the method can use the released handle.
                    victimOfDalc.CloseFile();
                    victimOfDalc.Dispose();
                    victimOfDalc = null;
                }
                if (victimOf != null)
                {
                    victimOf.Dispose();
                    victimOf = null;
                }
            }

            #endregion

            // The VICTIM file is opened without a read-only mode, which the Update call below
            // needs when a person ID is written back.
            using (VictimDALC victimDalc = new VictimDALC(_quasaLin.DataFilePath ("VICTIM"), " ", true))
            {
                Victim victim = new Victim();
                victim.AutoTrimFields = true;
                victim.IncidentNum = caseNumber;
                // IncidentNum and Seq together form the exact key for Get. There is no range scan
                // here, unlike the VICTIMOF section.
                victim.Seq = sequenceNumber;

                // When no record matches, the whole mapping is skipped and the entity is returned
                // with only its offense list.
                if (victimDalc.Get(ref victim))
                {
                    // A victim with no ID is matched to a master names person through its raw SSN.
                    // This happens before the exclusion check and before any SSN beginning with
                    // 000 is blanked, so excluded victims can be updated too.
                    if (String.IsNullOrEmpty(victim.VictimID))
                    {
                        string masternamesPersonId = GetMasternamesPersonId(victim.SSN);
                        if (!String.IsNullOrEmpty(masternamesPersonId))
                        {
                            victim.VictimID = masternamesPersonId;
                            // The found ID is saved to the VICTIM record, so later reads of this
                            // victim get the ID directly and skip the master names lookup.
                            victimDalc.Update(ref victim);
                        }
                    }

                    // A record is shared when ignoreExclusions is true or when its flag is
                    // anything other than exactly "Y". A blank flag therefore counts as shared.
                    if (ignoreExclusions || victim.ExcludeFromDataShare != "Y")
                    {
                        #region Get Person or Organization

                        // Only the types "I" and "P" become a Person. Every other value, including
                        // blank, takes the Organization branch below.
                        if (victim.VictimType == "I" || victim.VictimType == "P")
                        {
                            #region Get Person Victim

                            // The SSN read from the record is kept before any change. The shared
                            // SSN is blanked when it starts with "000", but NonSharedSSN and the
                            // contact lookup still get the value as read.
                            string nonSharedSSN = victim.SSN;
                            if (victim.SSN.StartsWith("000"))
                                victim.SSN = String.Empty;
                            Person victimPerson = new Person ();

                            victimPerson.PersonID = victim.VictimID;
                            victimPerson.PersonNumber = victim.Seq;

                            // Citation cases label a person "P"/Plaintiff, and all other case
                            // types label them "V"/Victim. Organizations are always labelled
                            // Victim, whatever the case type.
                            if (caseType == CaseType.Citation)
                            {
                                victimPerson.InvolvementType.Code = "P";
                                victimPerson.InvolvementType.Description = "Plaintiff";
                            }
                            else
                            {
                                victimPerson.InvolvementType.Code = "V";
                                victimPerson.InvolvementType.Description = "Victim";
                            }

                            victimPerson.SSN = victim.SSN;
                            victimPerson.CreatedDate = victim.CreatedDate;
                            victimPerson.CreatedTime = victim.CreatedTime;
                            victimPerson.NonSharedSSN = nonSharedSSN;
                            victimPerson.LastName = victim.LastName;
                            victimPerson.FirstName = victim.FirstName;
                            victimPerson.MiddleName = victim.MiddleName;
                            victimPerson.NameSuffix = victim.NameQual;
                            // The stored flag strings are turned into booleans by
                            // StringHelper.GetBooleanValue.
                            victimPerson.Confidential = StringHelper.GetBooleanValue (victim.Confidential);
                            victimPerson.ExcludeFromDataShare = StringHelper.GetBooleanValue (victim.ExcludeFromDataShare);
                            // A DOB made only of zeros means no date. It is blanked before use, so
                            // DOB is empty and no birth year is set.
                            if (victim.DOB == "00000000")
                                victim.DOB = String.Empty;
                            victimPerson.DOB = victim.DOB;
                            // BirthYearText is set only for an eight-character DOB, and it takes
                            // the first four characters of that value. A DOB of any other length
                            // leaves BirthYearText unset.
                            if (victim.DOB.Length == 8)
                                victimPerson.BirthYearText = victim.DOB.Substring(0, 4);
                            victimPerson.Age = victim.Age;

                            // A blank or non-numeric age is not known, so such a victim is not
                            // marked juvenile.
                            int personAge;
                            bool ageParsed = int.TryParse(victimPerson.Age, out personAge);
                            int juvenileAge;
                            // With no department setting the cutoff is 17, inclusive, so age "17"
                            // is juvenile and "18" is not. A non-numeric setting parses to 0, so
                            // then only an age of 0 counts as juvenile.
                            if (string.IsNullOrEmpty (_quasaLin.Depart.JuvenileAge))
                                juvenileAge = 17;
                            else
                                int.TryParse(_quasaLin.Depart.JuvenileAge, out juvenileAge);
                            
                            if (ageParsed && personAge <= juvenileAge)
                                victimPerson.Juvenile = true;
                            else
                                victimPerson.Juvenile = false;
                            
                            victimPerson.Sex = victim.Sex;
                            victimPerson.Race = victim.Race;
                            victimPerson.Ethnicity = victim.Ethnicity;
                            victimPerson.ResidenceStatus = victim.ResidentStatus;
                            victimPerson.Employer = victim.Employer;

                            // Injured comes only from the VictimInjured flag. It does not depend
                            // on whether any of the injury codes below are filled.
                            victimPerson.Injured = StringHelper.GetBooleanValue(victim.VictimInjured);

                            // Each of the five injury slots is handled the same way, and empty
                            // slots are skipped. InjuryList therefore holds zero to five entries
                            // in slot order, and gaps are not kept: if slots 1 and 3 are filled,
                            // the list has two entries.
                            if (!String.IsNullOrEmpty(victim.Injury1))
                            {
                                GenericCodeDescription injury1 = new GenericCodeDescription();
                                injury1.Code = victim.Injury1;
                                // Injury descriptions are read from a NibrsInformation lookup
                                // section with the agency code of the case. The federal code comes
                                // from the "FedCode" column of the same entry.
                                injury1.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.NibrsInformation, "12", victim.Injury1, agencyCode);
                                // A slot that holds only whitespace still gets an entry with its
                                // code and description, but no federal code lookup is made for it.
                                if (!String.IsNullOrWhiteSpace(victim.Injury1))
                                    injury1.FederalCode = _lookupDataManager.GetLookupData(LookupTableType.NibrsInformation, "12", victim.Injury1, "FedCode", agencyCode);
                                victimPerson.InjuryList.Add(injury1);
                            }

                            if (!String.IsNullOrEmpty(victim.Injury2))
                            {
                                GenericCodeDescription injury2 = new GenericCodeDescription();
                                injury2.Code = victim.Injury2;
                                injury2.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.NibrsInformation, "12", victim.Injury2, agencyCode);
                                if (!String.IsNullOrWhiteSpace(victim.Injury2))
                                    injury2.FederalCode = _lookupDataManager.GetLookupData(LookupTableType.NibrsInformation, "12", victim.Injury2, "FedCode", agencyCode);
                                victimPerson.InjuryList.Add(injury2);
                            }

                            if (!String.IsNullOrEmpty(victim.Injury3))
                            {
                                GenericCodeDescription injury3 = new GenericCodeDescription();
                                injury3.Code = victim.Injury3;
                                injury3.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.NibrsInformation, "12", victim.Injury3, agencyCode);
                                if (!String.IsNullOrWhiteSpace(victim.Injury3))
                                    injury3.FederalCode = _lookupDataManager.GetLookupData(LookupTableType.NibrsInformation, "12", victim.Injury3, "FedCode", agencyCode);
                                victimPerson.InjuryList.Add(injury3);
                            }

                            if (!String.IsNullOrEmpty(victim.Injury4))
                            {
                                GenericCodeDescription injury4 = new GenericCodeDescription();
                                injury4.Code = victim.Injury4;
                                injury4.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.NibrsInformation, "12", victim.Injury4, agencyCode);
                                if (!String.IsNullOrWhiteSpace(victim.Injury4))
                                    injury4.FederalCode = _lookupDataManager.GetLookupData(LookupTableType.NibrsInformation, "12", victim.Injury4, "FedCode", agencyCode);
                                victimPerson.InjuryList.Add(injury4);
                            }

                            if (!String.IsNullOrEmpty(victim.Injury5))
                            {
                                GenericCodeDescription injury5 = new GenericCodeDescription();
                                injury5.Code = victim.Injury5;
                                injury5.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.NibrsInformation, "12", victim.Injury5, agencyCode);
                                if (!String.IsNullOrWhiteSpace(victim.Injury5))
                                    injury5.FederalCode = _lookupDataManager.GetLookupData(LookupTableType.NibrsInformation, "12", victim.Injury5, "FedCode", agencyCode);
                                victimPerson.InjuryList.Add(injury5);
                            }

                            // The medical facility and transport source fields copy both code and
                            // description straight from the record, with no lookup.
                            victimPerson.PatientMedicalFacility.Code = victim.TakenToCode;
                            victimPerson.PatientMedicalFacility.Description = victim.TakenToDesc;

                            victimPerson.MedicalTransportSource.Code = victim.TakenByCode;
                            victimPerson.MedicalTransportSource.Description = victim.TakenByDesc;

                            victimPerson.PatientPhysician = victim.Physician;

                            victimPerson.MedicalTreatmentDate = victim.TreatedDate;
                            victimPerson.MedicalTreatmentTime = victim.TreatedTime;

                            // The residence address is copied field by field from the victim
                            // record. Only the jurisdiction description comes from a lookup.
                            using (Location victimLocation = new Location())
                            {
                                victimLocation.Jurisdiction.Code = victim.Jur;
                                victimLocation.Jurisdiction.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Jurisdiction, "JR", victim.Jur, agencyCode);
                                victimLocation.City = victim.City;
                                victimLocation.State = victim.State;
                                victimLocation.Zip = victim.Zip;
                                victimLocation.StreetNum = victim.StreetNum;
                                victimLocation.StreetPreDir = victim.StreetPreDir;
                                victimLocation.StreetName = victim.StreetName;
                                victimLocation.StreetSuf = victim.StreetSuf;
                                victimLocation.StreetPostDir = victim.StreetPostDir;
                                victimLocation.StreetApt = victim.StreetApt;
                                victimPerson.PersonAddress = victimLocation;
                            }

                            // The mail address is looked up by case, victim person type and
                            // sequence number. GetMailAddress fills the shared rmsAddrDto member,
                            // and MailAddress is assigned only when it returns true, so otherwise
                            // it keeps its default.
                            if (GetMailAddress(caseNumber, GenPersonType.Victim, victim.Seq, out rmsAddrDto))
                            {
                                using (MailLocation victimMailLocation = new MailLocation())
                                {
                                    victimMailLocation.Jurisdiction.Code = rmsAddrDto.Jur;
                                    victimMailLocation.Jurisdiction.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Jurisdiction, "JR", rmsAddrDto.Jur, agencyCode);
                                    victimMailLocation.City = rmsAddrDto.City;
                                    victimMailLocation.State = rmsAddrDto.State;
                                    victimMailLocation.Zip = rmsAddrDto.Zip;
                                    victimMailLocation.StreetNum = rmsAddrDto.StreetNum;
                                    victimMailLocation.StreetPreDir = rmsAddrDto.StreetPreDir;
                                    victimMailLocation.StreetName = rmsAddrDto.StreetName;
                                    victimMailLocation.StreetSuf = rmsAddrDto.StreetSuf;
                                    victimMailLocation.StreetPostDir = rmsAddrDto.StreetPostDir;
                                    victimMailLocation.StreetApt = rmsAddrDto.StreetApt;
                                    victimMailLocation.AddressLine1 = rmsAddrDto.AddressLine1;
                                    victimMailLocation.AddressLine2 = rmsAddrDto.AddressLine2;
                                    victimPerson.MailAddress = victimMailLocation;

                                }
                            }

                            // The person's contact entries are found by case number, the numeric
                            // value of the case type as text, and the SSN as read. For a Citation
                            // case this passes the enum's integer value as a string.
                            victimPerson.ContactInformationList = GetContactInformationList(caseNumber, ((int)caseType).ToString (), nonSharedSSN);

                            // The home phone from the victim record is added as a Phone entry only
                            // if no Phone entry with the same number is already in the list. The
                            // comparison is on exact string equality, so the same number written
                            // in another format is added again.
                            if (!String.IsNullOrEmpty(victim.HomeTel))
                            {
                                using (ContactInformation contactInformation = new ContactInformation())
                                {
                                    contactInformation.InfoType = ContactInfoType.Phone;
                                    contactInformation.ContactInfo = victim.HomeTel;
                                    bool add = true;
                                    foreach (ContactInformation currentContactInformation in victimPerson.ContactInformationList)
                                    {
                                        if ((currentContactInformation.InfoType == ContactInfoType.Phone)
                                        && (currentContactInformation.ContactInfo == victim.HomeTel))
                                        {
                                            add = false;
                                            break;
                                        }
                                    }
                                    if (add)
                                    {
                                        // Only a home phone added here is marked primary. An
                                        // existing matching entry keeps whatever primary flag it
                                        // already had.
                                        contactInformation.PrimaryIndicator = true;
                                        victimPerson.ContactInformationList.Add(contactInformation);

                                    }
                                }

                            }
                            // The work phone is deduplicated in the same way as the home phone,
                            // but it is matched only against WorkPhone entries and is never marked
                            // primary.
                            if (!String.IsNullOrEmpty(victim.WorkTel))
                            {
                                using (ContactInformation contactInformation = new ContactInformation())
                                {
                                    contactInformation.InfoType = ContactInfoType.WorkPhone;
                                    contactInformation.ContactInfo = victim.WorkTel;
                                    bool add = true;
                                    foreach (ContactInformation currentContactInformation in victimPerson.ContactInformationList)
                                    {
                                        if ((currentContactInformation.InfoType == ContactInfoType.WorkPhone)
                                        && (currentContactInformation.ContactInfo == victim.WorkTel))
                                        {
                                            add = false;
                                            break;
                                        }
                                    }
                                    if (add)
                                    {
                                        victimPerson.ContactInformationList.Add(contactInformation);
                                    }
                                }
                            }

                            // Only type "P" victims get the LEOKA fields. Type "I" persons are
                            // mapped with them left at their defaults.
                            if (victim.VictimType == "P")
                            {
                                // Each LEOKA code keeps its raw value and gets a description from
                                // its own NibrsInformation lookup section. A federal code is added
                                // only when the raw value is not blank.
                                victimPerson.LEOKAIncidentType.Code = victim.LEOKAIncidentType;
                                victimPerson.LEOKAIncidentType.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.NibrsInformation, "18", victim.LEOKAIncidentType, agencyCode);
                                if (!String.IsNullOrWhiteSpace(victim.LEOKAIncidentType))
                                    victimPerson.LEOKAIncidentType.FederalCode = _lookupDataManager.GetLookupData(LookupTableType.NibrsInformation, "18", victim.LEOKAIncidentType, "FedCode", agencyCode);

                                victimPerson.LEOKAAssignmentType.Code = victim.LEOKAAssignmentType;
                                victimPerson.LEOKAAssignmentType.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.NibrsInformation, "19", victim.LEOKAAssignmentType, agencyCode);
                                if (!String.IsNullOrWhiteSpace(victim.LEOKAAssignmentType))
                                    victimPerson.LEOKAAssignmentType.FederalCode = _lookupDataManager.GetLookupData(LookupTableType.NibrsInformation, "19", victim.LEOKAAssignmentType, "FedCode", agencyCode);

                                victimPerson.LEOKAActivityType.Code = victim.LEOKAActivityType;
                                victimPerson.LEOKAActivityType.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.NibrsInformation, "20", victim.LEOKAActivityType, agencyCode);
                                if (!String.IsNullOrWhiteSpace(victim.LEOKAActivityType))
                                    victimPerson.LEOKAActivityType.FederalCode = _lookupDataManager.GetLookupData(LookupTableType.NibrsInformation, "20", victim.LEOKAActivityType, "FedCode", agencyCode);

                                victimPerson.LEOKAOutsideOri = victim.LEOKAoriOutsideJur;
                                // The cleared flag is converted with the same StringHelper rule
                                // used for the other yes/no fields.
                                victimPerson.LEOKAAssaultCleared = StringHelper.GetBooleanValue(victim.LEOKAOfficerCleared);

                                // Body armor is read only when the department's State setting is
                                // exactly "OK". For any other department this field stays at its
                                // default.
                                if (_quasaLin.Depart.State == "OK")
                                {
                                    victimPerson.LEOKABodyArmor.Code = victim.LEOKAbodyArmor;
                                    victimPerson.LEOKABodyArmor.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.NibrsInformation, "31", victim.LEOKAbodyArmor, agencyCode);
                                    if (!String.IsNullOrWhiteSpace(victim.LEOKAbodyArmor))
                                        victimPerson.LEOKABodyArmor.FederalCode = _lookupDataManager.GetLookupData(LookupTableType.NibrsInformation, "31", victim.LEOKAbodyArmor, "FedCode", agencyCode);
                                }

                            }

                            // Setting PersonInformation is what marks the entity as a person
                            // victim. OrganizationInformation stays unset on this path.
                            tmpInvolvedEntity.PersonInformation = victimPerson;

                            #endregion
                        }
                        else
                        {
                            #region Get Organization Victim

                            // The organization copies ID, sequence, creation stamp, name and flags
                            // straight from the record. Its type is fixed as RmsOrganization.
                            Organization victimOrganization = new Organization ();
                            victimOrganization.OrganizationID = victim.VictimID;
                            victimOrganization.CreatedDate = victim.CreatedDate;
                            victimOrganization.CreatedTime = victim.CreatedTime;
                            victimOrganization.OrganizationNumber = victim.Seq;
                            victimOrganization.OrganizationName = victim.BusinessName;
                            victimOrganization.Confidential = StringHelper.GetBooleanValue(victim.Confidential);
                            victimOrganization.ExcludeFromDataShare = StringHelper.GetBooleanValue(victim.ExcludeFromDataShare);
                            victimOrganization.OrganizationType = OrganizationType.RmsOrganization;
                            victimOrganization.InvolvementType.Code = "V";
                            victimOrganization.InvolvementType.Description = "Victim";

                            // The organization's address is built field by field in the same way
                            // as a person's residence address.
                            using (Location victimLocation = new Location())
                            {
                                victimLocation.Jurisdiction.Code = victim.Jur;
                                victimLocation.Jurisdiction.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Jurisdiction, "JR", victim.Jur, agencyCode);
                                victimLocation.City = victim.City;
                                victimLocation.State = victim.State;
                                victimLocation.Zip = victim.Zip;
                                victimLocation.StreetNum = victim.StreetNum;
                                victimLocation.StreetPreDir = victim.StreetPreDir;
                                victimLocation.StreetName = victim.StreetName;
                                victimLocation.StreetSuf = victim.StreetSuf;
                                victimLocation.StreetPostDir = victim.StreetPostDir;
                                victimLocation.StreetApt = victim.StreetApt;
                                victimOrganization.Address =victimLocation;
                            }

                            // The mail address lookup is the same as in the person branch, so it
                            // also goes through the shared rmsAddrDto member.
                            if (GetMailAddress(caseNumber, GenPersonType.Victim, victim.Seq, out rmsAddrDto))
                            {
                                using (MailLocation victimMailLocation = new MailLocation())
                                {
                                    victimMailLocation.Jurisdiction.Code = rmsAddrDto.Jur;
                                    victimMailLocation.Jurisdiction.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Jurisdiction, "JR", rmsAddrDto.Jur, agencyCode);
                                    victimMailLocation.City = rmsAddrDto.City;
                                    victimMailLocation.State = rmsAddrDto.State;
                                    victimMailLocation.Zip = rmsAddrDto.Zip;
                                    victimMailLocation.StreetNum = rmsAddrDto.StreetNum;
                                    victimMailLocation.StreetPreDir = rmsAddrDto.StreetPreDir;
                                    victimMailLocation.StreetName = rmsAddrDto.StreetName;
                                    victimMailLocation.StreetSuf = rmsAddrDto.StreetSuf;
                                    victimMailLocation.StreetPostDir = rmsAddrDto.StreetPostDir;
                                    victimMailLocation.StreetApt = rmsAddrDto.StreetApt;
                                    victimMailLocation.AddressLine1 = rmsAddrDto.AddressLine1;
                                    victimMailLocation.AddressLine2 = rmsAddrDto.AddressLine2;
                                    victimOrganization.MailAddress = victimMailLocation;
                               }
                            }
                            
                            // Organizations have no SSN, so contacts are looked up by "V" followed
                            // by the sequence number. For example, sequence "3" uses the key "V3".
                            victimOrganization.ContactInformationList = GetContactInformationList(caseNumber, ((int)caseType).ToString(), ("V" + victim.Seq));

                            // Only the work phone is merged for an organization. A home phone on
                            // the record is not added.
                            if (!String.IsNullOrEmpty(victim.WorkTel))
                            {
                                using (ContactInformation contactInformation = new ContactInformation())
                                {
                                    contactInformation.InfoType = ContactInfoType.WorkPhone;
                                    contactInformation.ContactInfo = victim.WorkTel;
                                    bool add = true;
                                    foreach (ContactInformation currentContactInformation in victimOrganization.ContactInformationList)
                                    {
                                        if ((currentContactInformation.InfoType == ContactInfoType.WorkPhone)
                                        && (currentContactInformation.ContactInfo == victim.WorkTel))
                                        {
                                            add = false;
                                            break;
                                        }
                                    }
                                    if (add)
                                    {
                                        victimOrganization.ContactInformationList.Add(contactInformation);
                                    }
                                }
                            }
                            

                            tmpInvolvedEntity.OrganizationInformation = victimOrganization;
                         
                            #endregion

                        }

                        #endregion
                    }
                }

                // The victim record object is disposed whether or not Get found a match.
                if (victim != null)
                {
                    victim.Dispose();
                    victim = null;
                }
            }

            // The same entity object collected the offense numbers before the victim record was
            // read, so the offense list is present in every outcome.
            return tmpInvolvedEntity;

        }
        
        /// <summary>
        /// Returns one entity per shared victim record of the case, in the order GetList returns
        /// them. The list is empty when the case has no victims or all of them are excluded.
        /// </summary>
        public List<InvolvedEntity> GetVictims (string caseNumber, bool ignoreExclusions)
        {
            List<InvolvedEntity> tmpInvolvedEntityList = new List<InvolvedEntity>();
            using (VictimDALC victimDalc = new VictimDALC(_quasaLin.DataFilePath ("VICTIM"), " ", true))
            {
                List<Victim> victimList = null;
                // The template victim carries only the case number, so GetList matches every
                // victim record of that case.
                using (Victim victim = new Victim())
                {
                    victim.AutoTrimFields = true;
                    victim.IncidentNum = caseNumber;
                    victimList = victimDalc.GetList(victim, 0);
                    WriteToDebugFile("Number of Victims found: " + victimList.Count.ToString() + " For Case: " + caseNumber);
                }
            
                // Each record is only used for its key and exclusion flag. GetVictim then reads
                // the same record again and opens its own file handles for every victim.
                foreach (Victim victim in victimList)
                {
                    // Trimming is switched on for each returned record before its flag is compared
                    // with "Y".
                    victim.AutoTrimFields = true;
                    if (ignoreExclusions || victim.ExcludeFromDataShare != "Y")
                    {
                        // The case number is taken from the record instead of the caseNumber
                        // argument. The ignoreExclusions value is passed on, so GetVictim applies
                        // the same exclusion test a second time.
                        tmpInvolvedEntityList.Add(GetVictim(victim.IncidentNum, victim.Seq, ignoreExclusions));
                    }
                }
            }
            return tmpInvolvedEntityList;
        }
    }
}
