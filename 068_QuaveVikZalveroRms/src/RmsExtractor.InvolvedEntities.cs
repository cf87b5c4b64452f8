/*
 * Builds involved-entity records for a case by reading one row from the PERSONS or ACENTITY data
 * file and mapping it into either a Person or an Organization, never both. GetInvolvedEntity does
 * the per-row work: it resolves the case type and agency code from the case number, loads the row
 * by case number and sequence, may write a PersonID back to the file, applies the exclusion rule,
 * and then fills names, addresses, injuries and phone numbers. The agency code scopes every
 * description lookup through _lookupDataManager. GetInvolvedEntities lists every PERSONS row for a
 * case, skips excluded rows and calls GetInvolvedEntity once per remaining row. GetAcEntity does
 * the same mapping for one ACENTITY row, with fewer fields and no exclusion check.
 */
using System;
using System.Collections.Generic;

using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.DataObjects;

namespace QuaveVik.Zalvero.Rms
{
    public partial class RmsExtractor : IDisposable
    {
        /// <summary>
        /// Gets an involved entity for a given case number and sequence number.
        /// </summary>
        /// <param name="caseNumber">Case Number</param>
        /// <param name="sequenceNumber">Sequence Number</param>
        /// <param name="ignoreExclusions">Will ignore any data exclusions found in the database otherwise.</param>
        /// <returns>InvolvedEntity object, left empty if the involved entity cannot be found or is excluded.</returns>
        public InvolvedEntity GetInvolvedEntity(string caseNumber, string sequenceNumber, bool ignoreExclusions)
        {
            // Stays empty when no row matches or the row is excluded; otherwise exactly one of
            // OrganizationInformation or PersonInformation is set below.
            InvolvedEntity involvedEntity = new InvolvedEntity();
            //Determine if CFS/Accident/Statistical Crime
            CaseType caseType = CaseType.None;
            string agencyCode;

            // Both values come only from the case number. The case type is later passed, as its
            // integer value in text, to the contact list lookup. The agency code is passed to
            // every description lookup so that codes resolve against that agency's tables.
            using (CaseNumberManager caseNumberManager = new CaseNumberManager(_quasaLin))
            {
                caseType = caseNumberManager.GetCaseType(caseNumber);
                agencyCode = caseNumberManager.GetAgencyCodeFromCaseNumber(caseNumber);
            }

            using (PersonsDALC personsDALC = new PersonsDALC(_quasaLin.DataFilePath("PERSONS")))
            {
                // The record acts as the lookup key: only Casenum and Seq are set before Get fills
                // the other fields by reference.
                Common.Objects.Persons persons = new Common.Objects.Persons();
                persons.AutoTrimFields = true;
                //Set lookup values
                persons.Casenum = caseNumber;
                persons.Seq = sequenceNumber;

                // When no row matches, every mapping step is skipped and the empty entity from the
                // top of the method is returned.
                if (personsDALC.Get(ref persons))
                {
                    // Fills in a missing PersonID for any non-business row by matching its SSN in
                    // the master names data. The match is written back to the PERSONS file through
                    // Update. This runs before the exclusion check, so an excluded row can still
                    // be updated even though no entity is returned for it.
                    if (persons.PersonType != "B" && string.IsNullOrEmpty(persons.PersonID))
                    {
                        string personId = GetMasternamesPersonId(persons.SSN);
                        if (!string.IsNullOrEmpty(personId))
                        {
                            persons.PersonID = personId;
                            personsDALC.Update(ref persons);
                        }
                    }
                    // Only the exact value "Y" excludes a row; empty, "N" or any other value lets
                    // it through. Passing ignoreExclusions as true maps the row regardless.
                    if (ignoreExclusions || persons.ExcludeFromDataShare != "Y")
                    {
                        // A PersonType of "B" takes the organization path; every other value,
                        // including empty, is mapped as a person.
                        if (persons.PersonType == "B")
                        {
                            //Business handling
                            Organization organization =
                                    new Organization
                                            {
                                                OrganizationID = persons.PersonID,
                                                CreatedDate = persons.CreatedDate,
                                                CreatedTime = persons.CreatedTime,
                                                OrganizationNumber = persons.Seq,
                                                OrganizationName = persons.LastName + persons.FirstName + persons.MiddleName + persons.NameQual,
                                                Confidential = StringHelper.GetBooleanValue(persons.Confidential),
                                                ExcludeFromDataShare = StringHelper.GetBooleanValue(persons.ExcludeFromDataShare)
                                            };
                            // The description is found in two steps: the stored code is matched to
                            // the OrganizationInvolvementType member whose Code attribute equals
                            // it, and that member's Description attribute is then read.
                            organization.InvolvementType.Code = persons.PersonType;
                            organization.InvolvementType.Description = EnumExtensions.GetAttribute<OrganizationInvolvementType>(PerformEnumerationAttributeField.Description, EnumExtensions.GetValue<OrganizationInvolvementType>(PerformEnumerationAttributeField.Code, persons.PersonType));

                            using (Location location = new Location())
                            {
                                // The jurisdiction code is resolved against the Countries lookup
                                // table under the "JR" key for this agency. The same lookup is
                                // repeated for every address built in this file.
                                location.Jurisdiction.Code = persons.Jur;
                                location.Jurisdiction.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Countries, "JR", persons.Jur, agencyCode);
                                location.City = persons.City;
                                location.State = persons.State;
                                location.Zip = persons.Zip;
                                location.StreetNum = persons.StreetNum;
                                location.StreetPreDir = persons.StreetPreDir;
                                location.StreetName = persons.StreetName;
                                location.StreetSuf = persons.StreetSuf;
                                location.StreetPostDir = persons.StreetPostDir;
                                location.StreetApt = persons.StreetApt;

                                organization.Address = location;

                            }

                            //Attach the mail address, if there is one
                            if (GetMailAddress(caseNumber, GenPersonType.Person, persons.Seq, out rmsAddrDto))
                            {
                                // GetMailAddress fills rmsAddrDto only when it returns true.
                                // Unlike the physical address, the mail address also carries
                                // AddressLine1 and AddressLine2.
                                using (MailLocation mailLocation = new MailLocation())
                                {
                                    mailLocation.Jurisdiction.Code = rmsAddrDto.Jur;
                                    mailLocation.Jurisdiction.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Countries, "JR", rmsAddrDto.Jur, agencyCode);
                                    mailLocation.City = rmsAddrDto.City;
                                    mailLocation.State = rmsAddrDto.State;
                                    mailLocation.Zip = rmsAddrDto.Zip;
                                    mailLocation.StreetNum = rmsAddrDto.StreetNum;
                                    mailLocation.StreetPreDir = rmsAddrDto.StreetPreDir;
                                    mailLocation.StreetName = rmsAddrDto.StreetName;
                                    mailLocation.StreetSuf = rmsAddrDto.StreetSuf;
                                    mailLocation.StreetPostDir = rmsAddrDto.StreetPostDir;
                                    mailLocation.StreetApt = rmsAddrDto.StreetApt;
                                    mailLocation.AddressLine1 = rmsAddrDto.AddressLine1;
                                    mailLocation.AddressLine2 = rmsAddrDto.AddressLine2;

                                    organization.MailAddress = mailLocation;
                                }
                            }

                            // Organization contacts are keyed by "W" plus the sequence number, so
                            // sequence "03" looks up "W03". The case type goes in as its integer
                            // value rendered as text.
                            organization.ContactInformationList = GetContactInformationList(caseNumber, ((int)caseType).ToString(), "W" + persons.Seq);

                            if (!string.IsNullOrEmpty(persons.WorkTel))
                            {
                                using (ContactInformation contactInformation = new ContactInformation
                                {
                                    InfoType = ContactInfoType.WorkTelephone,
                                    ContactInfo = persons.WorkTel
                                })
                                {
                                    // The work number from the row is appended only if the fetched
                                    // list has no WorkTelephone entry with the same text. This
                                    // keeps the number from appearing twice when it is also stored
                                    // in the contact list.
                                    bool found = false;
                                    foreach (ContactInformation ci in organization.ContactInformationList)
                                    {
                                        if (ci.InfoType == ContactInfoType.WorkTelephone && ci.ContactInfo == persons.WorkTel)
                                        {
                                            found = true;
                                            break;
                                        }
                                    }

                                    if (!found)
                                    {
                                        // The organization's work number is added without
                                        // PrimaryIndicator, unlike the person path further down.
                                        organization.ContactInformationList.Add(contactInformation);
                                    }
                                }
                            }

                            involvedEntity.OrganizationInformation = organization;
                        }
                        else
                        {
                            //person 
                            string nonSharedSSN = persons.SSN;
                            // An SSN beginning "000" is blanked in the shareable field only. For
                            // example, "000123456" gives SSN "" while NonSharedSSN keeps
                            // "000123456" for internal lookups.
                            if (persons.SSN.StartsWith("000"))
                            {
                                persons.SSN = string.Empty;
                            }

                            // PersonID here is the stored value or the one just backfilled from
                            // master names above.
                            Person person =
                                   new Person
                                   {
                                       PersonID = persons.PersonID,
                                       CreatedDate = persons.CreatedDate,
                                       CreatedTime = persons.CreatedTime,
                                       PersonNumber = persons.Seq
                                   };
                            person.InvolvementType.Code = persons.PersonType;
                            // Uses the same code-to-description attribute lookup as the
                            // organization branch, but over PersonInvolvementType.
                            person.InvolvementType.Description = EnumExtensions.GetAttribute<PersonInvolvementType>(PerformEnumerationAttributeField.Description, EnumExtensions.GetValue<PersonInvolvementType>(PerformEnumerationAttributeField.Code, persons.PersonType));
                            person.SSN = persons.SSN;
                            person.NonSharedSSN = nonSharedSSN;
                            person.LastName = persons.LastName;
                            person.FirstName = persons.FirstName;
                            person.MiddleName = persons.MiddleName;
                            person.NameSuffix = persons.NameQual;
                            person.Confidential = StringHelper.GetBooleanValue(persons.Confidential);
                            person.ExcludeFromDataShare = StringHelper.GetBooleanValue(persons.ExcludeFromDataShare);
                            // An all-zero date of birth is treated as unknown and mapped to an
                            // empty string, so no birth year is derived from it.
                            if (persons.DOB == "00000000")
                            {
                                persons.DOB = string.Empty;
                            }
                            person.DOB = persons.DOB;
                            // The birth year is taken as the first four characters of an
                            // eight-character DOB; "19850312" yields "1985". Any other length
                            // leaves BirthYearText unset.
                            if (persons.DOB.Length == 8)
                                person.BirthYearText = persons.DOB.Substring(0, 4);
                            //we set juvenile to Y if it's not set in the database and if the age is less than or equal to the value set in Utilities/Department
                            //otherwise we set it to what is in the database.
                            if (string.IsNullOrEmpty(persons.Juvenile))
                            {
                                // A juvenile flag is inferred only when the stored flag is empty;
                                // a stored value, including "N", is used as it is.
                                int age;
                                bool ageParsed = int.TryParse(persons.Age, out age);
                                int juvenileAge;
                                // With no department setting, the threshold defaults to 17, so an
                                // age of 17 or less counts as juvenile.
                                if (string.IsNullOrEmpty(_quasaLin.Depart.JuvenileAge))
                                {
                                    juvenileAge = 17;
                                }
                                else
                                {
                                    // If the department setting is not a whole number, TryParse
                                    // leaves juvenileAge at 0, and then only an age of 0 or less
                                    // is marked juvenile.
                                    int.TryParse(_quasaLin.Depart.JuvenileAge, out juvenileAge);
                                }
                                // A non-numeric or empty age never sets the flag. Example: age
                                // "16" with the default threshold gives 16 <= 17, so the flag
                                // becomes "Y"; age "18" leaves it empty.
                                if (ageParsed && age <= juvenileAge)
                                {
                                    persons.Juvenile = "Y";
                                }
                            }
                            // The inferred "Y" lives only in this in-memory record. The Update
                            // call above has already run, so the flag is not saved to the file.
                            person.Juvenile = StringHelper.GetBooleanValue(persons.Juvenile);
                            person.Age = persons.Age;
                            person.Sex = persons.Sex;
                            person.Race = persons.Race;
                            person.Ethnicity = persons.Ethnicity;
                            person.ResidenceStatus = persons.ResidentStatus;
                            person.Employer = persons.Employer;
                            person.Injured = StringHelper.GetBooleanValue(persons.PersonInjured);
                            //Injury1 - Injury5, we look up description for these
                            if (!string.IsNullOrEmpty(persons.Injury1))
                            {
                                // Each of the five injury slots is handled the same way, in order
                                // from 1 to 5. Empty slots are skipped, so InjuryList holds
                                // between zero and five entries with their original order kept.
                                GenericCodeDescription injury1 = new GenericCodeDescription();
                                injury1.Code = persons.Injury1;
                                injury1.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Involvements, "12", persons.Injury1, agencyCode);
                                // The federal code comes from the "FedCode" column of the same
                                // Involvements entry ("12" key) whose description was just read.
                                if (!string.IsNullOrWhiteSpace(persons.Injury1))
                                {
                                    injury1.FederalCode = _lookupDataManager.GetLookupData(LookupTableType.Involvements, "12", persons.Injury1, "FedCode", agencyCode);
                                }
                                person.InjuryList.Add(injury1);
                            }
                            if (!string.IsNullOrEmpty(persons.Injury2))
                            {
                                // Same mapping as the first slot, applied to the second injury
                                // code.
                                GenericCodeDescription injury2 = new GenericCodeDescription();
                                injury2.Code = persons.Injury2;
                                injury2.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Involvements, "12", persons.Injury2, agencyCode);
                                if (!string.IsNullOrWhiteSpace(persons.Injury2))
                                {
                                    injury2.FederalCode = _lookupDataManager.GetLookupData(LookupTableType.Involvements, "12", persons.Injury2, "FedCode", agencyCode);
                                }
                                person.InjuryList.Add(injury2);
                            }

                            if (!string.IsNullOrEmpty(persons.Injury3))
                            {
                                // Same mapping as the first slot, applied to the third injury
                                // code.
                                GenericCodeDescription injury3 = new GenericCodeDescription();
                                injury3.Code = persons.Injury3;
                                injury3.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Involvements, "12", persons.Injury3, agencyCode);
                                if (!string.IsNullOrWhiteSpace(persons.Injury3))
                                {
                                    injury3.FederalCode = _lookupDataManager.GetLookupData(LookupTableType.Involvements, "12", persons.Injury3, "FedCode", agencyCode);
                                }
                                person.InjuryList.Add(injury3);
                            }

                            if (!string.IsNullOrEmpty(persons.Injury4))
                            {
                                // Same mapping as the first slot, applied to the fourth injury
                                // code.
                                GenericCodeDescription injury4 = new GenericCodeDescription();
                                injury4.Code = persons.Injury4;
                                injury4.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Involvements, "12", persons.Injury4, agencyCode);
                                if (!string.IsNullOrWhiteSpace(persons.Injury4))
                                {
                                    injury4.FederalCode = _lookupDataManager.GetLookupData(LookupTableType.Involvements, "12", persons.Injury4, "FedCode", agencyCode);
                                }
                                person.InjuryList.Add(injury4);
                            }

                            if (!string.IsNullOrEmpty(persons.Injury5))
                            {
                                // Same mapping as the first slot, applied to the fifth injury
                                // code.
                                GenericCodeDescription injury5 = new GenericCodeDescription();
                                injury5.Code = persons.Injury5;
                                injury5.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Involvements, "12", persons.Injury5, agencyCode);
                                if (!string.IsNullOrWhiteSpace(persons.Injury5))
                                {
                                    injury5.FederalCode = _lookupDataManager.GetLookupData(LookupTableType.Involvements, "12", persons.Injury5, "FedCode", agencyCode);
                                }
                                person.InjuryList.Add(injury5);
                            }
                            // The medical facility and transport codes and descriptions are copied
                            // directly from the row; no lookup table is consulted for them.
                            person.PatientMedicalFacility.Code = persons.TakenToCode;
                            person.PatientMedicalFacility.Description = persons.TakenToDesc;
                            person.MedicalTransportSource.Code = persons.TakenByCode;
                            person.MedicalTransportSource.Description = persons.TakenByDesc;
                            person.PatientPhysician = persons.Physician;
                            person.MedicalTreatmentDate = persons.TreatedDate;
                            person.MedicalTreatmentTime = persons.TreatedTime;
                            //Location address
                            using (Location location = new Location())
                            {
                                // The residence address is built exactly as in the organization
                                // branch, from the row's own street, city, state and zip columns.
                                location.Jurisdiction.Code = persons.Jur;
                                location.Jurisdiction.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Countries, "JR", persons.Jur, agencyCode);
                                location.City = persons.City;
                                location.State = persons.State;
                                location.Zip = persons.Zip;
                                location.StreetNum = persons.StreetNum;
                                location.StreetPreDir = persons.StreetPreDir;
                                location.StreetName = persons.StreetName;
                                location.StreetSuf = persons.StreetSuf;
                                location.StreetPostDir = persons.StreetPostDir;
                                location.StreetApt = persons.StreetApt;

                                person.PersonAddress = location;
                            }

                            //Attach the mail address, if there is one
                            if (GetMailAddress(caseNumber, GenPersonType.Person, persons.Seq, out rmsAddrDto))
                            {
                                // The mail address is attached only when GetMailAddress finds one,
                                // using the same field mapping as the organization branch.
                                using (MailLocation mailLocation = new MailLocation())
                                {
                                    mailLocation.Jurisdiction.Code = rmsAddrDto.Jur;
                                    mailLocation.Jurisdiction.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Countries, "JR", rmsAddrDto.Jur, agencyCode);
                                    mailLocation.City = rmsAddrDto.City;
                                    mailLocation.State = rmsAddrDto.State;
                                    mailLocation.Zip = rmsAddrDto.Zip;
                                    mailLocation.StreetNum = rmsAddrDto.StreetNum;
                                    mailLocation.StreetPreDir = rmsAddrDto.StreetPreDir;
                                    mailLocation.StreetName = rmsAddrDto.StreetName;
                                    mailLocation.StreetSuf = rmsAddrDto.StreetSuf;
                                    mailLocation.StreetPostDir = rmsAddrDto.StreetPostDir;
                                    mailLocation.StreetApt = rmsAddrDto.StreetApt;
                                    mailLocation.AddressLine1 = rmsAddrDto.AddressLine1;
                                    mailLocation.AddressLine2 = rmsAddrDto.AddressLine2;

                                    person.MailAddress = mailLocation;
                                }
                            }

                            // Person contacts are keyed by the unmodified SSN, so a person whose
                            // "000" SSN was blanked for sharing still gets their stored contacts.
                            person.ContactInformationList = GetContactInformationList(caseNumber, ((int)caseType).ToString(), nonSharedSSN);


                            if (!string.IsNullOrEmpty(persons.HomeTel))
                            {
                                using (ContactInformation contactInformation = new ContactInformation
                                                              {
                                                                  InfoType = ContactInfoType.Telephone,
                                                                  ContactInfo = persons.HomeTel
                                                              })
                                {
                                    // Home and work numbers from the row are merged into the
                                    // fetched list only when no entry of the same type already has
                                    // identical text.
                                    bool found = false;
                                    foreach (ContactInformation ci in person.ContactInformationList)
                                    {
                                        if (ci.InfoType == ContactInfoType.Telephone && ci.ContactInfo == persons.HomeTel)
                                        {
                                            found = true;
                                            break;
                                        }
                                    }

                                    if (!found)
                                    {
                                        // A home number that was not already in the list is added
                                        // and flagged as primary.
                                        contactInformation.PrimaryIndicator = true;
                                        person.ContactInformationList.Add(contactInformation);
                                    }
                                }
                            }

                            if (!string.IsNullOrEmpty(persons.WorkTel))
                            {
                                using (ContactInformation contactInformation = new ContactInformation
                                {
                                    InfoType = ContactInfoType.WorkTelephone,
                                    ContactInfo = persons.WorkTel
                                })
                                {
                                    bool found = false;
                                    foreach (ContactInformation ci in person.ContactInformationList)
                                    {
                                        if (ci.InfoType == ContactInfoType.WorkTelephone && ci.ContactInfo == persons.WorkTel)
                                        {
                                            found = true;
                                            break;
                                        }
                                    }

                                    if (!found)
                                    {
                                        // A newly added work number is also flagged primary here,
                                        // the same as the home number above.
                                        contactInformation.PrimaryIndicator = true;
                                        person.ContactInformationList.Add(contactInformation);
                                    }
                                }
                            }



                            involvedEntity.PersonInformation = person;
                        }
                    }
                }

                // Releases the row object before the PERSONS data access object is disposed at the
                // end of the using block.
                if (persons != null)
                {
                    persons.Dispose();
                    persons = null;
                }
            }

            // The entity returned is empty, or carries either PersonInformation or
            // OrganizationInformation.
            return involvedEntity;
        }

        /// <summary>
        /// A list of involved entities based on the case number.
        /// </summary>
        /// <param name="caseNumber">Case Number</param>
        /// <param name="ignoreExclusions">Will ignore any data exclusions found in the database otherwise.</param>
        /// <returns>List of InvolvedEntities or empty list.</returns>
        public List<InvolvedEntity> GetInvolvedEntities(string caseNumber, bool ignoreExclusions)
        {
            // Returns an empty list when the case has no PERSONS rows or when every row is
            // excluded.
            List<InvolvedEntity> involvedEntities = new List<InvolvedEntity>();

            using (PersonsDALC personsDALC = new PersonsDALC(_quasaLin.DataFilePath("PERSONS")))
            {
                List<Common.Objects.Persons> personsList = null;

                // A key record with only Casenum set is used as the filter for the list query. It
                // is disposed once the list has been read.
                using (Common.Objects.Persons persons = new Common.Objects.Persons())
                {
                    persons.AutoTrimFields = true;
                    persons.Casenum = caseNumber;
                    personsList = personsDALC.GetList(persons, 0);
                }

                foreach (Common.Objects.Persons persons in personsList)
                {
                    // Trimming is switched on for each listed row before its fields are compared
                    // below.
                    persons.AutoTrimFields = true;
                    // Excluded rows are filtered out here as well. GetInvolvedEntity would return
                    // an empty entity for them, and without this check those empty entities would
                    // be added to the list.
                    if (!ignoreExclusions && persons.ExcludeFromDataShare == "Y")
                    {
                        continue;
                    }
                    else
                    {
                        // Each row is looked up again by case number and sequence inside
                        // GetInvolvedEntity. That means a separate case-type lookup, data-file
                        // open and possible PersonID write-back for every row.
                        involvedEntities.Add(GetInvolvedEntity(persons.Casenum, persons.Seq, ignoreExclusions));
                    }
                }
            }

            return involvedEntities;
        }

        private InvolvedEntity GetAcEntity(string caseNumber, string sequenceNumber)
        {
            // Reads one ACENTITY row and maps it the same way GetInvolvedEntity maps PERSONS rows,
            // but no exclusion or confidentiality flags are read or applied.
            InvolvedEntity involvedEntity = new InvolvedEntity();
            //Determine if CFS/Accident/Statistical Crime
            CaseType caseType = CaseType.None;
            string agencyCode;

            using (CaseNumberManager caseNumberManager = new CaseNumberManager(_quasaLin))
            {
                caseType = caseNumberManager.GetCaseType(caseNumber);
                agencyCode = caseNumberManager.GetAgencyCodeFromCaseNumber(caseNumber);
            }

            // The row is keyed by the case number in AccidentNum and the sequence in EntityNum.
            using (AcEntityDALC acEntityDALC = new AcEntityDALC(_quasaLin.DataFilePath("ACENTITY")))
            {
                Common.Objects.AcEntity acEntity = new Common.Objects.AcEntity();
                acEntity.AutoTrimFields = true;
                //Set lookup values
                acEntity.AccidentNum = caseNumber;
                acEntity.EntityNum = sequenceNumber;

                if (acEntityDALC.Get(ref acEntity))
                {
                    // Here the business test is BusinessYN equal to "Y", instead of a PersonType
                    // of "B"; any other value is mapped as a person.
                    if (acEntity.BusinessYN == "Y")
                    {
                        #region AcEntity Business handling
                        // The organization gets only a number, a name and its creation stamp. No
                        // OrganizationID, involvement type or mail address is set, and no contact
                        // list is fetched for it.
                        Organization organization =
                                new Organization
                                        {
                                            OrganizationNumber = acEntity.EntityNum,
                                            OrganizationName = acEntity.LastNameOrBusiness,
                                            CreatedDate = acEntity.CreatedDate,
                                            CreatedTime = acEntity.CreatedTime
                                        };

                        using (Location location = new Location())
                        {
                            location.Jurisdiction.Code = acEntity.Jur;
                            location.Jurisdiction.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Countries, "JR", acEntity.Jur, agencyCode);
                            location.City = acEntity.City;
                            location.State = acEntity.State;
                            location.Zip = acEntity.Zip;
                            location.StreetNum = acEntity.StreetNum;
                            location.StreetPreDir = acEntity.StreetPreDir;
                            location.StreetName = acEntity.StreetName;
                            location.StreetSuf = acEntity.StreetSuf;
                            location.StreetPostDir = acEntity.StreetPostDir;
                            location.StreetApt = acEntity.StreetApt;

                            organization.Address = location;
                        }

                        // The work phone is added straight to the organization's contact list,
                        // with no check for an existing entry, because no stored contacts were
                        // loaded for it.
                        if (!string.IsNullOrEmpty(acEntity.WorkPhone))
                        {
                            using (ContactInformation contactInformation = new ContactInformation
                            {
                                InfoType = ContactInfoType.WorkTelephone,
                                ContactInfo = acEntity.WorkPhone
                            })
                            {
                                organization.ContactInformationList.Add(contactInformation);
                            }
                        }

                        involvedEntity.OrganizationInformation = organization;
                        #endregion
                    }
                    else
                    {
                        //person 
                        string nonSharedSSN = acEntity.SSN;
                        // Same "000" rule as for PERSONS rows: the shareable SSN is blanked, and
                        // the original is kept in NonSharedSSN.
                        if (acEntity.SSN.StartsWith("000"))
                        {
                            acEntity.SSN = string.Empty;
                        }

                        Person person =
                               new Person
                               {
                                   PersonNumber = acEntity.EntityNum
                               };
                        person.CreatedDate = acEntity.CreatedDate;
                        person.CreatedTime = acEntity.CreatedTime;
                        //we use the SSN to look up the master names entry corresponding to this SSN
                        person.PersonID = GetMasternamesPersonId(nonSharedSSN);
                        person.SSN = acEntity.SSN;
                        //we can't share non-shareable SSN, so we hold it in the NonSharedSSN
                        person.NonSharedSSN = nonSharedSSN;
                        person.LastName = acEntity.LastNameOrBusiness;
                        person.FirstName = acEntity.FirstName;
                        person.MiddleName = acEntity.MiddleName;
                        person.NameSuffix = acEntity.NameQual;
                        // An all-zero DOB becomes empty, and a birth year is set only for an
                        // eight-character DOB, as in the PERSONS mapping.
                        if (acEntity.DOB == "00000000")
                        {
                            acEntity.DOB = string.Empty;
                        }
                        person.DOB = acEntity.DOB;
                        if (acEntity.DOB.Length == 8)
                            person.BirthYearText = acEntity.DOB.Substring(0, 4);
                        person.Age = acEntity.Age;
                        person.Sex = acEntity.Sex;
                        person.Race = acEntity.Race;
                        person.Ethnicity = acEntity.Ethnicity;
                        // No juvenile, injury or medical fields are mapped for these rows.
                        person.ResidenceStatus = acEntity.ResidentStatus;

                        //Location address
                        using (Location location = new Location())
                        {
                            // The address mapping matches the PERSONS branch, with the
                            // jurisdiction described from the Countries table under the "JR" key.
                            location.Jurisdiction.Code = acEntity.Jur;
                            location.Jurisdiction.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Countries, "JR", acEntity.Jur, agencyCode);
                            location.City = acEntity.City;
                            location.State = acEntity.State;
                            location.Zip = acEntity.Zip;
                            location.StreetNum = acEntity.StreetNum;
                            location.StreetPreDir = acEntity.StreetPreDir;
                            location.StreetName = acEntity.StreetName;
                            location.StreetSuf = acEntity.StreetSuf;
                            location.StreetPostDir = acEntity.StreetPostDir;
                            location.StreetApt = acEntity.StreetApt;

                            person.PersonAddress = location;
                        }


                        // Contacts are fetched by the original SSN and the case type's integer
                        // value, as in the PERSONS person path.
                        person.ContactInformationList = GetContactInformationList(caseNumber, ((int)caseType).ToString(), nonSharedSSN);


                        if (!string.IsNullOrEmpty(acEntity.HomePhone))
                        {
                            using (ContactInformation contactInformation = new ContactInformation
                                                          {
                                                              InfoType = ContactInfoType.Telephone,
                                                              ContactInfo = acEntity.HomePhone
                                                          })
                            {
                                // The home phone is added, flagged primary, only if the list has
                                // no Telephone entry with the same number.
                                bool found = false;
                                foreach (ContactInformation ci in person.ContactInformationList)
                                {
                                    if (ci.InfoType == ContactInfoType.Telephone && ci.ContactInfo == acEntity.HomePhone)
                                    {
                                        found = true;
                                        break;
                                    }
                                }

                                if (!found)
                                {
                                    contactInformation.PrimaryIndicator = true;
                                    person.ContactInformationList.Add(contactInformation);
                                }
                            }
                        }

                        if (!string.IsNullOrEmpty(acEntity.WorkPhone))
                        {
                            using (ContactInformation contactInformation = new ContactInformation
                            {
                                InfoType = ContactInfoType.WorkTelephone,
                                ContactInfo = acEntity.WorkPhone
                            })
                            {
                                // The work phone is deduplicated the same way, but unlike the
                                // PERSONS path it is added without the primary flag.
                                bool found = false;
                                foreach (ContactInformation ci in person.ContactInformationList)
                                {
                                    if (ci.InfoType == ContactInfoType.WorkTelephone && ci.ContactInfo == acEntity.WorkPhone)
                                    {
                                        found = true;
                                        break;
                                    }
                                }

                                if (!found)
                                {
                                    person.ContactInformationList.Add(contactInformation);
                                }
                            }
                        }

                        if (!string.IsNullOrEmpty(acEntity.CellPhone))
                        {
                            // A cell phone is stored as a Cellular entry and deduplicated on type
                            // and number, with no primary flag set.
                            using (ContactInformation contactInformation = new ContactInformation())
                            {
                                contactInformation.InfoType = ContactInfoType.Cellular;
                                contactInformation.ContactInfo = acEntity.CellPhone;
                                bool found = false;
                                foreach (ContactInformation ci in person.ContactInformationList)
                                {
                                    if (ci.InfoType == ContactInfoType.Cellular && ci.ContactInfo == acEntity.CellPhone)
                                    {
                                        found = true;
                                        break;
                                    }
                                }

                                if (!found)
                                {
                                    person.ContactInformationList.Add(contactInformation);
                                }
                            }
                        }



                        // Only the person slot of the entity is filled on this branch.
                        involvedEntity.PersonInformation = person;
                    }
                }

                // Releases the row object before the ACENTITY data access object is disposed.
                if (acEntity != null)
                {
                    acEntity.Dispose();
                    acEntity = null;
                }
            }

            // Returns an empty entity when no ACENTITY row matches the case and entity number.
            return involvedEntity;
        }
    }
}
