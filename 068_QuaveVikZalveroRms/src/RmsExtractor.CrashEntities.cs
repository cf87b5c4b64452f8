/*
 * Builds an InvolvedEntity holding either a person or an organization for an RMS case, using
 * record files opened through DALC classes at paths from _quasaLin.DataFilePath. GetAccInvld reads
 * one ACCINVLD row by case number and sequence number, and the row's InvolvedType decides whether
 * an organization or a person is filled. GetCrashEntity looks up a GUID first in CRPERSON and,
 * only when nothing matches there, in CRORG; for either it takes the address from
 * GetCrashLocation, which scans CRLOC. Both address paths turn the case number into an agency code
 * through CaseNumberManager, and that code feeds the jurisdiction description lookup in
 * _lookupDataManager. Contact lists come from GetContactInformationList, and GetAccInvld also adds
 * the row's phone fields. When nothing matches, an empty InvolvedEntity is returned rather than
 * null.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Objects.Adapters;
using QuaveVik.Zalvero.DataObjects;
using QuaveVik.Zalvero.Business.Common;

namespace QuaveVik.Zalvero.Rms
{
    /// <summary>
    /// A class to extract information a RMS case from the zalvero database
    /// </summary>
    public partial class RmsExtractor : IDisposable
    {
        /// <summary>
        /// This function returns an involved person object for an accacc object
        /// </summary>
        /// <param name="caseNumber">The casenumber related to person</param>
        /// <param name="sequenceNumber">The person number as a short string</param>
        /// <returns>InvolvedEntity object with populated person information</returns>
        private InvolvedEntity GetAccInvld(string caseNumber, string sequenceNumber)
        {
            // The entity is returned even when no row matches, in which case neither
            // PersonInformation nor OrganizationInformation is set.
            InvolvedEntity _entity = new InvolvedEntity();
            string _agencyCode ;
            // The agency code is needed only for the jurisdiction description lookups further
            // down, and the manager is disposed as soon as the code is read.
            using (CaseNumberManager caseNumberMgr = new CaseNumberManager(_quasaLin))
            {
                _agencyCode = caseNumberMgr.GetAgencyCodeFromCaseNumber(caseNumber);
            }
            using (AccInvldDALC btrAccInvld = new AccInvldDALC(_quasaLin.DataFilePath("ACCINVLD"),
                                                                                            " ", true, BtrFileMode.Normal, -1, " "))
            {

                // This object only serves as a search template for GetList, so only the fields set
                // here act as criteria.
                AccInvld _accInvld = new AccInvld();
                _accInvld.AutoTrimFields = true;
                _accInvld.AccidentNum = caseNumber;

                // sequencenumber is the person number with a W an additional if it is a witness
                if (sequenceNumber.StartsWith("W"))
                {
                    // Worked example: sequence "W3" searches PersonNum "3" with OwnerRecord "B",
                    // while "3" searches PersonNum "3" with OwnerRecord "A".
                    _accInvld.PersonNum = sequenceNumber.Substring(1);
                    _accInvld.OwnerRecord = "B"; // 'B' in accinvld means witness
                }
                else
                {
                    _accInvld.PersonNum = sequenceNumber;
                    _accInvld.OwnerRecord = "A"; // 'A' in accinvld means involved
                }

                // Once GetList has run on key 0, the template is no longer needed and is disposed.
                List<AccInvld> _accInvldList = btrAccInvld.GetList(_accInvld, 0);
                _accInvld.Dispose();
                _accInvld = null;

                // The entity is filled only on exactly one match; zero rows or several rows leave
                // it empty.
                if (_accInvldList.Count == 1)
                {
                    // InvolvedType "B" means the row is read as an organization. Its name fields
                    // are joined with no separator, so LastName "CITY" and FirstName "HALL" become
                    // "CITYHALL".
                    if (_accInvldList[0].InvolvedType == "B")
                    {
                        Organization _organization = new Organization();
                        _organization.OrganizationName = _accInvldList[0].LastName + _accInvldList[0].FirstName + _accInvldList[0].MiddleName + _accInvldList[0].NameQual;

                        using (Location _location = new Location())
                        {
                            _location.Jurisdiction.Code = _accInvldList[0].Jur;
                            // The description is looked up with the "JR" code, the row's
                            // jurisdiction code and the agency code taken from the case number.
                            _location.Jurisdiction.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Jurisdiction, "JR", _accInvldList[0].Jur, _agencyCode);
                            _location.City = _accInvldList[0].City;
                            _location.State = _accInvldList[0].State;
                            _location.Zip = _accInvldList[0].Zip;
                            _location.StreetNum = _accInvldList[0].StreetNum;
                            _location.StreetPreDir = _accInvldList[0].StreetPreDir;
                            _location.StreetName = _accInvldList[0].StreetName;
                            _location.StreetSuf = _accInvldList[0].StreetSuf;
                            _location.StreetPostDir = _accInvldList[0].StreetPostDir;
                            _location.StreetApt = _accInvldList[0].StreetApt;
                            _organization.Address = _location;
                        }

                        // In the organization branch, only the work phone becomes a contact entry;
                        // the home phone is not used.
                        if (!string.IsNullOrEmpty(_accInvldList[0].WorkTel))
                        {
                            using (ContactInformation _contactInfo = new ContactInformation())
                            {
                                _contactInfo.InfoType = ContactInfoType.Work;
                                _contactInfo.ContactInfo = _accInvldList[0].WorkTel;
                                _organization.ContactInformationList.Add(_contactInfo);
                            }
                        }
                        _entity.OrganizationInformation = _organization;
                    }
                    else
                    {
                        // The raw SSN is saved before any blanking, because the master-name lookup
                        // and the contact lookup both use it. For example, "000123456" leaves SSN
                        // empty but NonSharedSSN stays "000123456".
                        string nonSharedSSN = _accInvldList[0].SSN;
                        if(_accInvldList[0].SSN.StartsWith("000") )
                        {
                            // We should assume this to be a bogus SSN from a previous version that fill the SSN field with zeroes if there wasn't one
                            _accInvldList[0].SSN = string.Empty;
                        }

                        Person _person = new Person();
                        _person.PersonNumber = _accInvldList[0].PersonNum;
                        // The person ID is found through the master-names lookup using the
                        // unblanked SSN, not read from the ACCINVLD row.
                        _person.PersonID = GetMasternamesPersonId(nonSharedSSN);
                        _person.SSN = _accInvldList[0].SSN;
                        _person.NonSharedSSN = nonSharedSSN;
                        _person.LastName = _accInvldList[0].LastName;
                        _person.FirstName = _accInvldList[0].FirstName;
                        _person.MiddleName = _accInvldList[0].MiddleName;
                        _person.NameSuffix = _accInvldList[0].NameQual;
                        // An all-zero date of birth is turned into an empty string, so DOB ends up
                        // empty and BirthYearText is skipped.
                        if (_accInvldList[0].DOB == "00000000")
                        {
                            _accInvldList[0].DOB = string.Empty;
                        }
                        _person.DOB = _accInvldList[0].DOB;

                        // The code treats the first four characters of an eight-character DOB as
                        // the year, so "19750412" gives BirthYearText "1975".
                        if (_accInvldList[0].DOB.Length == 8)
                        {
                            _person.BirthYearText = _accInvldList[0].DOB.Substring(0, 4);
                        }
                        
                        _person.Age = _accInvldList[0].Age;
                        _person.Sex = _accInvldList[0].Sex;

                        using (Location _location = new Location())
                        {
                            _location.Jurisdiction.Code = _accInvldList[0].Jur;
                            _location.Jurisdiction.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Jurisdiction, "JR", _accInvldList[0].Jur, _agencyCode);
                            _location.City = _accInvldList[0].City;
                            _location.State = _accInvldList[0].State;
                            _location.Zip = _accInvldList[0].Zip;
                            _location.StreetNum = _accInvldList[0].StreetNum;
                            _location.StreetPreDir = _accInvldList[0].StreetPreDir;
                            _location.StreetName = _accInvldList[0].StreetName;
                            _location.StreetSuf = _accInvldList[0].StreetSuf;
                            _location.StreetPostDir = _accInvldList[0].StreetPostDir;
                            _location.StreetApt = _accInvldList[0].StreetApt;

                            _person.PersonAddress = _location;
                        }

                        // Get the contact information records for the person
                        _person.ContactInformationList =  GetContactInformationList(caseNumber, ((short)(NameType.Person)).ToString(), nonSharedSSN);
                        // The home phone is added only if there is no Home entry with the same
                        // number already, and it is marked primary only when it is added.
                        if (!string.IsNullOrEmpty(_accInvldList[0].HomeTel))
                        {
                            using (ContactInformation _contactInfo = new ContactInformation())
                            {
                                _contactInfo.InfoType = ContactInfoType.Home;
                                _contactInfo.ContactInfo = _accInvldList[0].HomeTel;
                                bool duplicateRecord = false;
                                foreach (ContactInformation _ci in _person.ContactInformationList)
                                {
                                    if (_ci.InfoType == _contactInfo.InfoType && _ci.ContactInfo == _accInvldList[0].HomeTel)
                                    {
                                        duplicateRecord = true;
                                        break;
                                    }
                                }
                                if (!duplicateRecord)
                                {
                                    _contactInfo.PrimaryIndicator = true;
                                    _person.ContactInformationList.Add(_contactInfo);
                                }
                            }
                        }

                        // The work phone is checked for duplicates the same way as the home phone,
                        // but it is never marked primary.
                        if (!string.IsNullOrEmpty(_accInvldList[0].WorkTel))
                        {
                            using (ContactInformation _contactInfo = new ContactInformation())
                            {
                                _contactInfo.InfoType = ContactInfoType.Work;
                                _contactInfo.ContactInfo = _accInvldList[0].WorkTel;

                                bool duplicateRecord = false;
                                foreach (ContactInformation _ci in _person.ContactInformationList)
                                {
                                    if (_ci.InfoType == _contactInfo.InfoType && _ci.ContactInfo == _accInvldList[0].WorkTel)
                                    {
                                        duplicateRecord = true;
                                        break;
                                    }
                                }
                                if (!duplicateRecord)
                                {
                                    _person.ContactInformationList.Add(_contactInfo);
                                }
                            }
                        }

                        _entity.PersonInformation = _person;
                    }
                }
            }

            return _entity;
        }

        /// <summary>
        /// Gets an involved entity - person or organization - from a crash report
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <param name="itemGuid"></param>
        /// <returns></returns>
        public InvolvedEntity GetCrashEntity(string caseNumber, string itemGuid)
        {

            // Because the flag starts false, the person lookup always runs; the flag then decides
            // whether the organization lookup runs.
            bool objectPopulated = false;
            InvolvedEntity _entity = new InvolvedEntity();

            if (!objectPopulated)
            {
                // Try to find a person
                using (CrPersonDALC  btrCrPerson= new CrPersonDALC(_quasaLin.DataFilePath("CRPERSON"), " ", true, BtrFileMode.Normal, -1, " "))
                {
                    CrPerson _crPerson = new CrPerson();
                    _crPerson.AutoTrimFields = true;
                    _crPerson.CrPersonGUID = itemGuid;

                    // Get on key 0 fills _crPerson by reference from the GUID and returns true
                    // only when a record is found.
                    if (btrCrPerson.Get(ref _crPerson, 0))
                    {
                        objectPopulated = true;

                        Person _person = new Person();
                        string nonSharedSSN = _crPerson.SSN;
                        // As in GetAccInvld, NonSharedSSN keeps the raw value while SSN is blanked
                        // when it starts with "000".
                        if (_crPerson.SSN.StartsWith("000"))
                        {
                            // assume this to be a bogus SSN from a previous version that fill the SSN field with zeroes if there wasn't one
                            _crPerson.SSN = string.Empty;
                        }
                        // Here PersonID comes straight from the crash person record instead of
                        // from the master-names lookup used in GetAccInvld.
                        _person.PersonID = _crPerson.PersonID;
                        _person.SSN = _crPerson.SSN;
                        _person.NonSharedSSN = nonSharedSSN;
                        _person.LastName = _crPerson.LastName;
                        _person.FirstName  = _crPerson.FirstName;
                        _person.MiddleName = _crPerson.MiddleName;
                        _person.NameSuffix = _crPerson.NameQual;

                        // An all-zero DOB is blanked before use, so BirthYearText is set only when
                        // eight characters remain.
                        if (_crPerson.DOB == "00000000")
                        {
                            _crPerson.DOB = string.Empty;
                        }

                        _person.DOB = _crPerson.DOB;
                        if (_crPerson.DOB.Length == 8)
                        {
                            _person.BirthYearText = _crPerson.DOB.Substring(0, 4);
                        }
                        
                        _person.Age = _crPerson.Age; 
                        _person.Sex = _crPerson.Sex;
                        _person.Race = _crPerson.Race;
                        _person.Ethnicity = _crPerson.Ethnicity;
                        _person.ResidenceStatus = _crPerson.ResidenceStatus;

                        // The address is matched by this person's GUID, and the returned Location
                        // is disposed right after it is assigned to PersonAddress.
                        Location _location = GetCrashLocation(caseNumber, _crPerson.CrPersonGUID);
                        _person.PersonAddress = _location;
                        _location.Dispose();
                        _location = null;

                        // Crash person contacts are keyed by the CrashPerson name type and the
                        // unblanked SSN, while crash organizations further down use their GUID.
                        _person.ContactInformationList = GetContactInformationList(caseNumber, ((short)(NameType.CrashPerson)).ToString(), nonSharedSSN);

                        _entity.PersonInformation = _person;
                    }
                }
            }
            
            // This branch runs only if no crash person had this GUID; if no organization matches
            // either, the entity stays empty.
            if (!objectPopulated)
            {
                // If our object wasn't found above, we should look for an organization
                using (CrOrgDALC btrCrOrg = new CrOrgDALC(_quasaLin.DataFilePath("CRORG"), " ", true, BtrFileMode.Normal, -1, " "))
                {
                    CrOrg _crOrg = new CrOrg();
                    _crOrg.AutoTrimFields = true;
                    _crOrg.CrOrgGUID = itemGuid;

                    if (btrCrOrg.Get(ref _crOrg, 0))
                    {
                        objectPopulated = true;

                        Organization _organization = new Organization();
                        _organization.OrganizationName = _crOrg.OrganizationName;

                        // The organization's address comes from the same CRLOC scan as a person's
                        // address, matched here by the organization GUID.
                        Location _location = GetCrashLocation(caseNumber, _crOrg.CrOrgGUID);
                        _organization.Address = _location;
                        _location.Dispose();
                        _location = null;

                        // Organization contacts are keyed by the CrashOrg name type and the
                        // organization GUID, since there is no SSN.
                        _organization.ContactInformationList = GetContactInformationList(caseNumber, ((short)(NameType.CrashOrg)).ToString(), _crOrg.CrOrgGUID);

                        _entity.OrganizationInformation = _organization;
                    }
                }
            }

            return _entity;
        }

        /// <summary>
        /// Returns a location object for a particular crash report object. Used for both persons and organizations
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <param name="objectGuid"></param>
        /// <returns></returns>
        private Location GetCrashLocation(string caseNumber, string objectGuid)
        {
            // If no CRLOC record matches, this Location is returned with none of its address
            // fields set.
            Location _location = new Location();
            string _agencyCode;
            using (CaseNumberManager caseNumberMgr = new CaseNumberManager(_quasaLin))
            {
                // The agency code is resolved once per call and used only for the jurisdiction
                // description.
                _agencyCode = caseNumberMgr.GetAgencyCodeFromCaseNumber(caseNumber);
            }
            using (CrLocDALC btrCrLoc = new CrLocDALC(_quasaLin.DataFilePath("CRLOC"), " ", true, BtrFileMode.Normal, -1, " "))
            {
                CrLoc _crLoc = new CrLoc();
                _crLoc.AutoTrimFields = true;
                _crLoc.CaseNum = caseNumber;

                // Key 2 with only CaseNum set fetches the location records for the case; the list
                // is then filtered in memory by GUID and order index below.
                List<CrLoc> _crLocList = btrCrLoc.GetList(_crLoc, 2);
                _crLoc.Dispose();
                _crLoc = null;

                foreach (CrLoc _currentCrLoc in _crLocList)
                {
                    // AutoTrimFields is turned on for each record before its GUID and OrderIndex
                    // are compared.
                    _currentCrLoc.AutoTrimFields = true;
                    
                    
                    // make sure we have transfered the right record
                    if (_currentCrLoc.ObjectGUID == objectGuid && _currentCrLoc.OrderIndex == "01")
                    {
                        // If several records for the case pass the check, each one overwrites
                        // these fields, so the last match in list order wins.
                        _location.Jurisdiction.Code = _currentCrLoc.Jur;
                        _location.Jurisdiction.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Jurisdiction, "JR", _currentCrLoc.Jur, _agencyCode);
                        _location.City = _currentCrLoc.City;
                        _location.State = _currentCrLoc.State;
                        _location.Zip = _currentCrLoc.Zip;
                        _location.StreetNum = _currentCrLoc.StreetNum;
                        _location.StreetPreDir = _currentCrLoc.StreetPreDir;
                        _location.StreetName = _currentCrLoc.StreetName;
                        _location.StreetSuf = _currentCrLoc.StreetSuf;
                        _location.StreetPostDir = _currentCrLoc.StreetPostDir;
                        _location.StreetApt = _currentCrLoc.StreetApt;
                    }
                }
            }

            return _location;
        }
    }
}
