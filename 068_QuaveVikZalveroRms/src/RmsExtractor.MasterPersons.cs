/*
 * Builds person and offender objects from the master names data files. GetOffenders reads suspect
 * rows for a case and hands each one that passes the exclusion check to GetOffender.
 * GetMasterPerson reads one NMS row by SSN and then uses that row's raw SSN as the key into the
 * alias, scar/mark/tattoo, NMS2C, vehicle and involvement files, plus the contact and mugshot
 * helpers, to fill one Person. GetMasterPersons removes duplicate SSNs, then calls GetMasterPerson
 * for each with known associates turned on. GetMasternamesPersonId creates and stores a GUID
 * person id the first time one is asked for.
 */
namespace QuaveVik.Zalvero.Rms
{
    #region Using Statements

    using System;
    using System.Collections.Generic;
    using QuaveVik.Zalvero.DataObjects;
    using QuaveVik.Zalvero.Business.Common;
    using QuaveVik.Zalvero.Common;
    using QuaveVik.Zalvero.Common.DataAccess;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;

    #endregion Using Statements

    /// <summary>
    /// Data extractor class to read data from masternames master files.
    /// </summary>
    public partial class RmsExtractor : IDisposable
    {
        #region Get Methods

        /// <summary>
        /// Gets a list of offender records.
        /// </summary>
        /// <param name="caseNumber">The case number to find all offenders for.</param>
        /// <param name="ignoreExclusions">If true, ignores data exclusions, if any.</param>
        /// <returns>Returns a list of offenders, if any.</returns>
        public List<Offender> GetOffenders(string caseNumber, bool ignoreExclusions)
        {
            // Starts empty and is returned as is when no suspect row matches the case number or
            // every match is excluded.
            List<Offender> offenderList = new List<Offender>();

            // Opens the SUSPECT1 file in Normal mode for the length of the method. The using block
            // closes it even if GetOffender throws partway through.
            using (Suspect1DALC suspect1DALC = new Suspect1DALC(
                _quasaLin.DataFilePath("SUSPECT1"),
                " ",
                true,
                BtrFileMode.Normal,
                -1,
                " "))
            {
                // Stays null only until the criteria block below assigns it, so the loop always
                // sees the result of GetList.
                List<Suspect1> suspect1List = null;

                // The criteria object is used only to build the query and is disposed as soon as
                // GetList returns.
                using (Suspect1 suspect1Criteria = new Suspect1())
                {
                    // Trimming is turned on before IncidentNum is set, so the case number given as
                    // the key is handled the same way as the stored fields.
                    suspect1Criteria.AutoTrimFields = true;
                    suspect1Criteria.IncidentNum = caseNumber;
                    // Runs a list query on the rows that match the criteria's IncidentNum. The
                    // second argument is passed through unchanged.
                    suspect1List = suspect1DALC.GetList(suspect1Criteria, 0);
                }

                // Each row read here is only used to pick out the offender's key. GetOffender
                // builds the full Offender object from it.
                foreach (Suspect1 suspect1 in suspect1List)
                {
                    // Turns on trimming for each row read from the file, so the "Y" comparison
                    // below and the key values passed on are not padded.
                    suspect1.AutoTrimFields = true;

                    // A row is kept unless its share flag is exactly "Y". For example, a flag of
                    // "N" or blank keeps the row, and "Y" drops it unless ignoreExclusions is
                    // true.
                    if (ignoreExclusions || suspect1.ExcludeFromDataShare != "Y")
                    {
                        // Passes the incident number and sequence of the row, together with the
                        // same exclusion setting, so GetOffender can apply its own exclusion
                        // checks the same way.
                        offenderList.Add(GetOffender(suspect1.IncidentNum, suspect1.Seq, ignoreExclusions));
                    }
                }
            }

            // The list keeps the order in which GetList returned the suspect rows.
            return offenderList;
        }

        /// <summary>
        /// Gets the master person.
        /// </summary>
        /// <param name="ssn">The SSN.</param>
        /// <param name="agencyCodeToUse">The agency code to use.</param>
        /// <param name="includeAttachments">If true, the master person attachments list will be populated.</param>
        /// <param name="includeKnownAssociates">If true, the master person known associates list will be populated.</param>
        /// <returns></returns>
        public Person GetMasterPerson(string ssn, string agencyCodeToUse, bool includeAttachments = false, bool includeKnownAssociates = false)
        {
            // Opens the NMS file read-only for the whole build. The file stays open while the
            // other data files are opened in turn.
            using (NmsDALC nmsDALC = new NmsDALC(
                _quasaLin.DataFilePath("NMS"),
                " ",
                false,
                BtrFileMode.ReadOnly,
                -1,
                " "))
            {
                // The SSN is set on the record before Get, and Get fills in the rest of the record
                // through the ref argument.
                Nms nms = new Nms();
                nms.AutoTrimFields = true;
                nms.SSN = ssn;

                // When no NMS row matches, nothing else is read and the method returns null.
                // Callers use that null to skip the SSN.
                if (nmsDALC.Get(ref nms))
                {
                    // Keeps the SSN as stored before the blanking below. Every child file lookup
                    // later in the method uses this raw value as its key, not the shared one.
                    string oldSSN = nms.SSN;
                    Person person = new Person();

                    // SSNs beginning with "000" are blanked in the shared SSN field. For example,
                    // a stored SSN that starts with "000" gives an empty person.SSN, while
                    // NonSharedSSN still holds the full stored value.
                    if (nms.SSN.StartsWith("000"))
                    {
                        nms.SSN = string.Empty;
                    }

                    // When the row has no person id, GetMasternamesPersonId opens NMS again in
                    // Normal mode, and may create and save a new id, while this read-only handle
                    // is still open.
                    person.PersonID = string.IsNullOrWhiteSpace(nms.PersonId) ? GetMasternamesPersonId(ssn) : nms.PersonId;
                    person.SSN = nms.SSN;
                    person.CreatedDate = nms.CreatedDate;
                    person.CreatedTime = nms.CreatedTime;
                    person.NonSharedSSN = oldSSN;

                    // Biographical Info -------------------------------------------------
                    person.LastName = nms.LastName;
                    person.FirstName = nms.FirstName;
                    person.MiddleName = nms.MiddleName;
                    person.NameSuffix = nms.NameQual;
                    person.SoundexKey = nms.SoundexKey;
                    // The YN flag fields are turned into booleans by StringHelper.GetBooleanValue.
                    // Caution is copied as raw text, not converted.
                    person.Suicidal = StringHelper.GetBooleanValue(nms.SuicidalYN);
                    person.SexOffender = StringHelper.GetBooleanValue(nms.SexOffenderYN);
                    person.Caution = nms.CautionYN;
                    person.LocalId = nms.LocalID;
                    person.FbiId = nms.FBINum;
                    person.StateId = nms.StateID;
                    person.MemberOfArmedForces = StringHelper.GetBooleanValue(nms.MilitaryActiveDutyYN);
                    person.ForeignNational = StringHelper.GetBooleanValue(nms.ForeignNationalYN);
                    person.CountryOfOrigin = nms.CountryOfOrigin;
                    person.Photographed = StringHelper.GetBooleanValue(nms.PhotographsYN);
                    person.Fingerprinted = StringHelper.GetBooleanValue(nms.FingerPrintsYN);
                    person.FingerprintClassificationLeft = nms.NCICPrintIndexL;
                    person.FingerprintClassificationRight = nms.NCICPrintIndexR;

                    // The Henry classification is built only when all four parts are non-empty.
                    // For example, parts "1", "2", "3", "4" give "1 2 3 / 4", and if any part is
                    // missing the property is left unset.
                    if (!string.IsNullOrEmpty(nms.HenryClass1) && !string.IsNullOrEmpty(nms.HenryForm1) && !string.IsNullOrEmpty(nms.HenryClass2) && !string.IsNullOrEmpty(nms.HenryForm2))
                    {
                        person.HenryFingerprintClassification =
                            nms.HenryClass1 + " " +
                            nms.HenryForm1 + " " +
                            nms.HenryClass2 + " / " +
                            nms.HenryForm2;
                    }

                    // An all-zero date is treated as no date, so it becomes empty before it is
                    // copied and before the year is taken from it.
                    if (nms.DOB == "00000000")
                    {
                        nms.DOB = string.Empty;
                    }

                    person.DOB = nms.DOB;

                    // The birth year is the first four characters of an eight-character DOB. For
                    // example, "19850312" gives "1985". An empty or shorter DOB leaves
                    // BirthYearText unset.
                    if (nms.DOB.Length == 8)
                    {
                        person.BirthYearText = nms.DOB.Substring(0, 4);
                    }

                    person.DeceasedIndicator = nms.DeceasedIndicator;
                    person.DeathDate = nms.DeceasedDate;
                    person.Sex = nms.Sex;
                    person.Race = nms.Race;
                    person.Ethnicity = nms.Ethnicity;
                    person.ResidenceStatus = nms.ResidentStatus;
                    person.LicenseState = nms.LicenseState;
                    person.LicenseNum = nms.LicenseNum;
                    person.HeightMeasure = nms.Height;
                    person.HeightMaxMeasure = nms.HeightMax;
                    person.WeightMeasure = nms.Weight;
                    person.WeightMaxMeasure = nms.WeightMax;
                    person.EyeColorCode = nms.Eyes;
                    person.HairColorCode = nms.Hair;
                    person.Build = nms.Body;
                    person.SkinTone = nms.Complexion;
                    person.Eyewear = StringHelper.GetBooleanValue(nms.Glasses);

                    // Each feature keeps the raw code and gets its description from the
                    // agency-specific lookup table named by the second argument, for the agency
                    // given by agencyCodeToUse.
                    person.Speech.Code = nms.Speech;
                    person.Speech.Description = _lookupDataManager.GetDescriptionFromCode(
                        LookupTableType.AgencySpecific,
                        "550",
                        nms.Speech,
                        agencyCodeToUse);

                    person.Ears.Code = nms.Ears;
                    person.Ears.Description = _lookupDataManager.GetDescriptionFromCode(
                        LookupTableType.AgencySpecific,
                        "650",
                        nms.Ears,
                        agencyCodeToUse);

                    person.Face.Code = nms.Face;
                    person.Face.Description = _lookupDataManager.GetDescriptionFromCode(
                        LookupTableType.AgencySpecific,
                        "700",
                        nms.Face,
                        agencyCodeToUse);

                    person.Nose.Code = nms.Nose;
                    person.Nose.Description = _lookupDataManager.GetDescriptionFromCode(
                        LookupTableType.AgencySpecific,
                        "750",
                        nms.Nose,
                        agencyCodeToUse);

                    person.FacialHair.Code = nms.FacialHair;
                    person.FacialHair.Description = _lookupDataManager.GetDescriptionFromCode(
                        LookupTableType.AgencySpecific,
                        "800",
                        nms.FacialHair,
                        agencyCodeToUse);

                    // Convert Handedness to actual values
                    person.Handedness.Code = nms.Handed;

                    // Only L, R and A get a description. Any other code, including blank, keeps
                    // its code but leaves the description unset.
                    switch (nms.Handed)
                    {
                        case "L":
                            person.Handedness.Description = "Left";
                            break;

                        case "R":
                            person.Handedness.Description = "Right";
                            break;

                        case "A":
                            person.Handedness.Description = "Ambidextrous";
                            break;
                    }

                    // Person Address
                    using (QuaveVik.Zalvero.DataObjects.Location location = new Location())
                    {
                        // The home address jurisdiction and zone descriptions come from the
                        // jurisdiction lookup tables, and the street parts are copied as they are
                        // stored.
                        location.Jurisdiction.Code = nms.Jur;
                        location.Jurisdiction.Description = _lookupDataManager.GetDescriptionFromCode(
                            LookupTableType.Jurisdiction,
                            "JR",
                            nms.Jur,
                            agencyCodeToUse);

                        location.City = nms.City;
                        location.State = nms.State;
                        location.Zip = nms.Zip;
                        location.StreetNum = nms.StreetNum;
                        location.StreetPreDir = nms.StreetPreDir;
                        location.StreetName = nms.StreetName;
                        location.StreetSuf = nms.StreetSuf;
                        location.StreetPostDir = nms.StreetPostDir;
                        location.StreetApt = nms.StreetApt;

                        location.Zone.Code = nms.Zone;
                        location.Zone.Description = _lookupDataManager.GetDescriptionFromCode(
                            LookupTableType.Jurisdiction,
                            "ZO",
                            nms.Zone,
                            agencyCodeToUse);

                        person.PersonAddress = location;
                    }

                    // The contact list comes from GetContactInformationList, keyed by the raw SSN.
                    // The NMS home phone is merged into it next.
                    person.ContactInformationList = GetContactInformationList(oldSSN);

                    // An empty home phone field adds nothing. A non-empty one is added only if the
                    // list has no Home entry with the same number.
                    if (!string.IsNullOrEmpty(nms.HomeTel))
                    {
                        using (ContactInformation contactInformation = new ContactInformation())
                        {
                            contactInformation.InfoType = ContactInfoType.Home;
                            contactInformation.ContactInfo = nms.HomeTel;

                            bool skipAddOfHomePhone = false;

                            // If a home phone already exists in the contact info list, do not add it.
                            foreach (ContactInformation info in person.ContactInformationList)
                            {
                                // A match needs both the Home type and the exact same number text.
                                // The same number stored as a different type does not stop the
                                // add.
                                if (info.InfoType == ContactInfoType.Home &&
                                    info.ContactInfo == nms.HomeTel)
                                {
                                    skipAddOfHomePhone = true;
                                    break;
                                }
                            }

                            if (!skipAddOfHomePhone)
                            {
                                // Only a home phone added here is marked primary. The flags on
                                // entries already in the list are not changed.
                                contactInformation.PrimaryIndicator = true;
                                person.ContactInformationList.Add(contactInformation);
                            }
                        }
                    }

                    //Alias
                    using (Alias1DALC alias1DALC = new Alias1DALC(
                        _quasaLin.DataFilePath("ALIAS1"),
                        " ",
                        true,
                        BtrFileMode.Normal,
                        -1,
                        " "))
                    {
                        // Alias rows are found by the raw SSN, so records whose shared SSN was
                        // blanked still get their aliases.
                        Alias1 criteria = new Alias1();
                        criteria.AutoTrimFields = true;
                        criteria.SSN = oldSSN;

                        // The criteria object is disposed right after the query returns, before
                        // the results are read.
                        IEnumerable<Alias1> results = alias1DALC.GetList(criteria, 0);
                        criteria.Dispose();
                        criteria = null;

                        // Each alias row becomes its own Person holding only names, SSN, DOB,
                        // soundex key and audit fields.
                        foreach (Alias1 alias1 in results)
                        {
                            alias1.AutoTrimFields = true;

                            Person alias = new Person();
                            alias.LastName = alias1.AliasLast;
                            alias.FirstName = alias1.AliasFirst;
                            alias.MiddleName = alias1.AliasMiddle;
                            alias.SSN = alias1.AliasSSN;
                            alias.DOB = alias1.AliasDOB;
                            alias.SoundexKey = alias1.SoundexKey;
                            alias.CreatedDate = alias1.CreatedDate;
                            alias.CreatedTime = alias1.CreatedTime;
                            alias.CreatedID = alias1.CreatedID;
                            alias.ModifiedDate = alias1.ModifiedDate;
                            alias.ModifiedTime = alias1.ModifiedTime;
                            alias.ModifiedID = alias1.ModifiedID;

                            person.AliasList.Add(alias);
                        }
                    }

                    // Scars, Marks, and Tattoos
                    using (Nms2aDALC nms2aDALC = new Nms2aDALC(
                        _quasaLin.DataFilePath("NMS2A"),
                        " ",
                        true,
                        BtrFileMode.Normal,
                        -1,
                        " "))
                    {
                        // Scar, mark, tattoo and MO rows are also keyed by the raw SSN. Every row
                        // found is added to the person.
                        Nms2a criteria = new Nms2a();
                        criteria.AutoTrimFields = true;
                        criteria.SSN = oldSSN;

                        IEnumerable<Nms2a> results = nms2aDALC.GetList(criteria, 0);
                        criteria.Dispose();
                        criteria = null;

                        foreach (Nms2a nms2a in results)
                        {
                            nms2a.AutoTrimFields = true;

                            ScarMarkTattooMO mo = new ScarMarkTattooMO();
                            // The stored type code is turned into a ScarMarkTattooMOType value by
                            // matching it against each enum member's code attribute through
                            // EnumExtensions.GetValue.
                            mo.CodeType = EnumExtensions.GetValue<ScarMarkTattooMOType>(PerformEnumerationAttributeField.Code, nms2a.SCar_MArk_TAttoo_MO);
                            mo.Code = nms2a.Code;
                            mo.Description = nms2a.Desc;
                            mo.CreatedDate = nms2a.CreatedDate;
                            mo.CreatedTime = nms2a.CreatedTime;
                            mo.CreatedID = nms2a.CreatedID;
                            mo.ModifiedDate = nms2a.ModifiedDate;
                            mo.ModifiedTime = nms2a.ModifiedTime;
                            mo.ModifiedID = nms2a.ModifiedID;

                            person.ScarsMarksTattoosMOs.Add(mo);
                            mo = null;
                        }
                    }

                    // NMS2C
                    using (Nms2cDALC nms2cDALC = new Nms2cDALC(
                        _quasaLin.DataFilePath("NMS2C"),
                        " ",
                        true,
                        BtrFileMode.Normal,
                        -1,
                        " "))
                    {
                        // NMS2C holds at most one supplemental row per SSN, read by Get. If no row
                        // is found, marital, employment, family and previous address data all stay
                        // unset.
                        Nms2c nms2c = new Nms2c();
                        nms2c.AutoTrimFields = true;
                        nms2c.SSN = oldSSN;

                        if (nms2cDALC.Get(ref nms2c))
                        {
                            person.MaritalStatus.Code = nms2c.MaritalStatus;

                            // Codes 1 to 5 get fixed descriptions in this switch, not from a
                            // lookup table. Any other code keeps its raw value with no
                            // description.
                            switch (nms2c.MaritalStatus)
                            {
                                case "1":
                                    person.MaritalStatus.Description = "Single";
                                    break;

                                case "2":
                                    person.MaritalStatus.Description = "Married";
                                    break;

                                case "3":
                                    person.MaritalStatus.Description = "Separated";
                                    break;

                                case "4":
                                    person.MaritalStatus.Description = "Divorced";
                                    break;

                                case "5":
                                    person.MaritalStatus.Description = "Widowed/Widower";
                                    break;
                            }

                            person.GangAffiliationCode = nms2c.GangAffiliation;
                            person.BirthPlaceText = nms2c.Birthplace;
                            // The birthplace code comes from the birthplace text, and the
                            // citizenship code is then taken from that code, so these two lines
                            // must run in this order.
                            person.BirthPlaceCode = GetNCICBirthplaceCode(person.BirthPlaceText, agencyCodeToUse);
                            person.CitizenshipCode = GetNCICCitizenshipCode(person.BirthPlaceCode);
                            person.Employer = nms2c.EmployerOrSchoolName;

                            // A usual job of "SAME", in any letter case, or empty means the
                            // current job is used as the occupation. Otherwise the usual job is
                            // used.
                            if (nms2c.UsualJob.ToUpper() == "SAME" ||
                                String.IsNullOrEmpty(nms2c.UsualJob))
                            {
                                person.Occupation = nms2c.CurrentJob;
                            }
                            else
                            {
                                person.Occupation = nms2c.UsualJob;
                            }

                            // The employer phone is merged the same way as the home phone, but
                            // only a Work entry with the same number blocks it, and it is not
                            // marked primary.
                            if (!string.IsNullOrEmpty(nms2c.EmployerTelNum))
                            {
                                using (ContactInformation contactInformation = new ContactInformation())
                                {
                                    contactInformation.InfoType = ContactInfoType.Work;
                                    contactInformation.ContactInfo = nms2c.EmployerTelNum;

                                    bool skipAddOfWorkPhone = false;

                                    // If a work phone already exists in the contact info list, do not add it.
                                    foreach (ContactInformation info in person.ContactInformationList)
                                    {
                                        if (info.InfoType == ContactInfoType.Work &&
                                            info.ContactInfo == nms2c.EmployerTelNum)
                                        {
                                            skipAddOfWorkPhone = true;
                                            break;
                                        }
                                    }

                                    if (!skipAddOfWorkPhone)
                                    {
                                        person.ContactInformationList.Add(contactInformation);
                                    }
                                }
                            }

                            // Work Address
                            using (QuaveVik.Zalvero.DataObjects.Location location = new Location())
                            {
                                // The work address is filled from the NMS2C fields using the same
                                // jurisdiction lookup as the home address.
                                location.Jurisdiction.Code = nms2c.Jur;
                                location.Jurisdiction.Description = _lookupDataManager.GetDescriptionFromCode(
                                    LookupTableType.Jurisdiction,
                                    "JR",
                                    nms2c.Jur,
                                    agencyCodeToUse);

                                location.City = nms2c.City;
                                location.State = nms2c.State;
                                location.Zip = nms2c.Zip;
                                location.StreetNum = nms2c.StreetNum;
                                location.StreetPreDir = nms2c.StreetPreDir;
                                location.StreetName = nms2c.StreetName;
                                location.StreetSuf = nms2c.StreetSuf;
                                location.StreetPostDir = nms2c.StreetPostDir;
                                location.StreetApt = nms2c.StreetApt;

                                person.WorkAddress = location;
                            }

                            // Maiden Name
                            person.MaidenName = nms2c.Maiden;

                            // Marriage Info
                            person.SpouseLastName = nms2c.SpouseLastName;
                            person.SpouseFirstName = nms2c.SpouseFirstName;
                            person.SpouseMiddleName = nms2c.SpouseMiddleName;

                            // Parent Info
                            person.FatherLastName = nms2c.FatherLastName;
                            person.FatherFirstName = nms2c.FatherFirstName;
                            person.FatherMiddleName = nms2c.FatherMiddleName;
                            person.MotherLastName = nms2c.MotherLastName;
                            person.MotherFirstName = nms2c.MotherFirstName;
                            person.MotherMiddleName = nms2c.MotherMiddleName;

                            // Previous Address 1
                            using (QuaveVik.Zalvero.DataObjects.Location location = new Location())
                            {
                                // Previous addresses get sequence "1" and "2" to show which stored
                                // slot each came from.
                                location.SequenceNumber = "1";
                                location.Jurisdiction.Code = nms2c.PrevAddr1_Jur;
                                location.Jurisdiction.Description = _lookupDataManager.GetDescriptionFromCode(
                                    LookupTableType.Jurisdiction,
                                    "JR",
                                    nms2c.PrevAddr1_Jur,
                                    agencyCodeToUse);

                                location.City = nms2c.PrevAddr1_City;
                                location.State = nms2c.PrevAddr1_State;
                                location.StreetNum = nms2c.PrevAddr1_StreetNum;
                                location.StreetPreDir = nms2c.PrevAddr1_StreetPreDir;
                                location.StreetName = nms2c.PrevAddr1_StreetName;
                                location.StreetSuf = nms2c.PrevAddr1_StreetSuf;
                                location.StreetPostDir = nms2c.PrevAddr1_StreetPostDir;
                                location.StreetApt = nms2c.PrevAddr1_StreetApt;

                                // The slot is added only when the joined street, city, state and
                                // zip text is not blank after trimming. For example, a slot with
                                // only a jurisdiction code filled in is skipped.
                                if ((StringHelper.GetFullAddressString(location.StreetNum, location.StreetPreDir, location.StreetName, location.StreetSuf, location.StreetPostDir, location.StreetApt) + " " +
                                        location.City + " " +
                                        location.State + " " +
                                        location.Zip).Trim() != string.Empty)
                                {
                                    person.PreviousAddressList.Add(location);
                                }
                            }

                            // Previous Address 2
                            using (QuaveVik.Zalvero.DataObjects.Location location = new Location())
                            {
                                // The second slot follows the same steps as the first, using the
                                // PrevAddr2 fields.
                                location.SequenceNumber = "2";
                                location.Jurisdiction.Code = nms2c.PrevAddr2_Jur;
                                location.Jurisdiction.Description = _lookupDataManager.GetDescriptionFromCode(
                                    LookupTableType.Jurisdiction,
                                    "JR",
                                    nms2c.PrevAddr2_Jur,
                                    agencyCodeToUse);

                                location.City = nms2c.PrevAddr2_City;
                                location.State = nms2c.PrevAddr2_State;
                                location.StreetNum = nms2c.PrevAddr2_StreetNum;
                                location.StreetPreDir = nms2c.PrevAddr2_StreetPreDir;
                                location.StreetName = nms2c.PrevAddr2_StreetName;
                                location.StreetSuf = nms2c.PrevAddr2_StreetSuf;
                                location.StreetPostDir = nms2c.PrevAddr2_StreetPostDir;
                                location.StreetApt = nms2c.PrevAddr2_StreetApt;

                                // The same blank-address check as slot 1 decides whether slot 2 is
                                // added.
                                if ((StringHelper.GetFullAddressString(location.StreetNum, location.StreetPreDir, location.StreetName, location.StreetSuf, location.StreetPostDir, location.StreetApt) + " " +
                                        location.City + " " +
                                        location.State + " " +
                                        location.Zip).Trim() != string.Empty)
                                {
                                    person.PreviousAddressList.Add(location);
                                }
                            }
                        }

                        // The NMS2C record is disposed whether or not Get found a row.
                        nms2c.Dispose();
                        nms2c = null;
                    }

                    // The mugshot lookup is skipped when the extractor is set to ignore images,
                    // and the image list is then left as it was.
                    if (!_ignoreImages)
                    {
                        person.ImageList = GetMugshots(oldSSN);
                    }

                    // Vehicles
                    using (Nms3DALC nms3DALC = new Nms3DALC(
                        _quasaLin.DataFilePath("NMS3"),
                        " ",
                        true,
                        BtrFileMode.Normal,
                        -1,
                        " "))
                    {
                        // Vehicle rows are found by the raw SSN, like the other child files.
                        Nms3 criteria = new Nms3();
                        criteria.SSN = oldSSN;

                        IEnumerable<Nms3> results = nms3DALC.GetList(criteria, 0);
                        criteria.Dispose();
                        criteria = null;

                        foreach (Nms3 nms3 in results)
                        {
                            nms3.AutoTrimFields = true;

                            Vehicle vehicle = new Vehicle();
                            // Seq is parsed with int.Parse, so a blank or non-numeric sequence
                            // throws FormatException and stops the whole person build.
                            vehicle.Sequence = int.Parse(nms3.Seq);
                            vehicle.PlateType.Code = nms3.PlateType;
                            vehicle.PlateType.Description = _lookupDataManager.GetDescriptionFromCode(
                                LookupTableType.AgencySpecific,
                                "4400",
                                nms3.PlateType,
                                agencyCodeToUse);

                            vehicle.RegState = nms3.RegState;
                            vehicle.RegNum = nms3.RegNum;

                            // An empty expiration date is left unset. Otherwise
                            // DateTimeHelper.ConvertZalveroDate turns it into a DateTime, which is
                            // then formatted as yyyyMMdd, for example "20240131".
                            if (!string.IsNullOrEmpty(nms3.RegExpDate))
                            {
                                vehicle.RegExpDate = DateTimeHelper.ConvertZalveroDate(nms3.RegExpDate).ToString("yyyyMMdd");
                            }

                            vehicle.Year = nms3.Year;
                            vehicle.Make.Code = nms3.Make;
                            vehicle.Make.Description = _lookupDataManager.GetDescriptionFromCode(
                                LookupTableType.AgencySpecific,
                                "1800",
                                nms3.Make,
                                agencyCodeToUse);

                            vehicle.Model = nms3.Model;

                            vehicle.Style.Code = nms3.Style;
                            vehicle.Style.Description = _lookupDataManager.GetDescriptionFromCode(
                                LookupTableType.AgencySpecific,
                                "1350",
                                nms3.Style,
                                agencyCodeToUse);

                            vehicle.VIN = nms3.VIN;

                            // Both vehicle colors use the same lookup table, so their codes come
                            // from one code list.
                            vehicle.Color1.Code = nms3.Color1;
                            vehicle.Color1.Description = _lookupDataManager.GetDescriptionFromCode(
                                LookupTableType.AgencySpecific,
                                "850",
                                nms3.Color1,
                                agencyCodeToUse);

                            vehicle.Color2.Code = nms3.Color2;
                            vehicle.Color2.Description = _lookupDataManager.GetDescriptionFromCode(
                                LookupTableType.AgencySpecific,
                                "850",
                                nms3.Color2,
                                agencyCodeToUse);

                            person.VehicleList.Add(vehicle);
                        }
                    }

                    // Criminal Involvements
                    using (Nms1DALC nms1DALC = new Nms1DALC(
                        _quasaLin.DataFilePath("NMS1"),
                        " ",
                        true,
                        BtrFileMode.Normal,
                        -1,
                        " "))
                    {
                        // Each NMS1 row found for the raw SSN becomes one CaseInvolvement on the
                        // person.
                        Nms1 criteria = new Nms1();
                        criteria.AutoTrimFields = true;
                        criteria.SSN = oldSSN;

                        IEnumerable<Nms1> results = nms1DALC.GetList(criteria, 0);
                        criteria.Dispose();
                        criteria = null;

                        foreach (Nms1 nms1 in results)
                        {
                            nms1.AutoTrimFields = true;

                            CaseInvolvement caseInvolvement = new CaseInvolvement();
                            caseInvolvement.InvolvementType.Code = nms1.PersonType;
                            // The involvement description comes from the enum member whose code
                            // attribute matches PersonType, using that member's description
                            // attribute.
                            caseInvolvement.InvolvementType.Description = EnumExtensions.GetAttribute<MasterNamesInvolvementType>(
                                PerformEnumerationAttributeField.Description,
                                EnumExtensions.GetValue<MasterNamesInvolvementType>(PerformEnumerationAttributeField.Code, nms1.PersonType));
                            caseInvolvement.ReferenceNumber = nms1.ReferenceNum;
                            caseInvolvement.SequenceNumber = nms1.Seq;
                            caseInvolvement.ActivityDate = nms1.ReferenceDate;
                            caseInvolvement.CaseStatus = nms1.CaseStatus;
                            caseInvolvement.Charge.Code = nms1.IBRoffense;
                            // The charge code comes from the offense field, and the charge text is
                            // copied as stored, with no lookup.
                            caseInvolvement.Charge.Description = nms1.Charge;
                            caseInvolvement.Disposition.Code = nms1.Disp;
                            caseInvolvement.Disposition.Description = _lookupDataManager.GetDescriptionFromCode(
                                LookupTableType.AgencySpecific,
                                "1950",
                                nms1.Disp,
                                agencyCodeToUse);

                            caseInvolvement.Sentence = nms1.SentenceDesc;
                            caseInvolvement.Fine = nms1.Fine;
                            caseInvolvement.WarrantNumber = nms1.WarrantNum;
                            // The OCA number joins the base and its extension with no separator.
                            // For example, "12345" and "A" give "12345A".
                            caseInvolvement.OcaNumber = nms1.OCANum + nms1.OCANumExt;
                            caseInvolvement.CreatedDate = nms1.CreatedDate;
                            caseInvolvement.CreatedTime = nms1.CreatedTime;
                            caseInvolvement.CreatedID = nms1.CreatedID;
                            caseInvolvement.ModifiedDate = nms1.ModifiedDate;
                            caseInvolvement.ModifiedTime = nms1.ModifiedTime;
                            caseInvolvement.ModifiedID = nms1.ModifiedID;

                            person.CaseInvolvementList.Add(caseInvolvement);
                        }
                    }

                    // Attachments
                    if (includeAttachments)
                    {
                        // Gets a list of attachments using the specified ssn.
                        using (CommonExtractor commonExtractor = new CommonExtractor(_quasaLin))
                        {
                            // Attachments are fetched with the ssn given by the caller, not the
                            // raw stored SSN used for the child files above.
                            person.AttachmentList = commonExtractor.GetMasterNameAttachments(ssn, agencyCodeToUse);
                        }
                    }

                    // Get known associates
                    if (includeKnownAssociates)
                    {
                        // NMS4 is opened read-only, and its rows are queried by the ssn given by
                        // the caller, with 1 as the second GetList argument instead of 0.
                        using (Nms4DALC nms4DALC = new Nms4DALC(
                            _quasaLin.DataFilePath("NMS4"),
                            " ",
                            false,
                            BtrFileMode.ReadOnly,
                            -1,
                            " "))
                        {
                            Nms4 tempNMS4 = new Nms4();
                            tempNMS4.AutoTrimFields = true;
                            tempNMS4.SSN = ssn;

                            foreach (Nms4 nms4 in nms4DALC.GetList(tempNMS4, 1))
                            {
                                // Each associate is loaded by a recursive call that uses the
                                // default flags, so associates do not load their own attachments
                                // or associates. This limits the recursion to one level.
                                Person assocPerson = GetMasterPerson(nms4.KnownAssocSSN.Trim(), agencyCodeToUse);

                                // An associate SSN with no NMS row returns null and is skipped, so
                                // the list holds only associates that were found.
                                if (assocPerson != null)
                                {
                                    person.KnownAssociateList.Add(assocPerson);
                                }
                            }
                        }
                    }

                    // The Person is returned once every section has been filled, or left unset
                    // where its source row was missing.
                    return person;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets a list of master persons for the specifues ssn list.
        /// </summary>
        /// <param name="ssnList">The master names ssn list to find masters for.</param>
        /// <param name="agencyCodeToUse">The agency code to use.</param>
        /// <param name="includeAttachments">If true, the master person attachments list will be populated.</param>
        /// <returns>Returns a list of masterperson instances.</returns>
        public List<Person> GetMasterPersons(List<string> ssnList, string agencyCodeToUse, bool includeAttachments = false)
        {
            // Weed out any duplicates.
            List<string> tempSSNList = new List<string>();

            // Removes duplicates by exact, case-sensitive string match and keeps the first-seen
            // order. For example, ["A","B","A"] becomes ["A","B"], while "A" and "A " stay
            // separate.
            foreach (string ssn in ssnList)
            {
                if (!tempSSNList.Contains(ssn))
                {
                    tempSSNList.Add(ssn);
                }
            }

            List<Person> masters = new List<Person>();

            // Each unique SSN is loaded with known associates always turned on. Attachments are
            // loaded only when the caller asks for them.
            foreach (string ssn in tempSSNList)
            {
                Person person = GetMasterPerson(ssn, agencyCodeToUse, includeAttachments, includeKnownAssociates: true);

                // SSNs with no NMS record return null and are left out, so the result can be
                // shorter than the unique input list.
                if (person != null)
                {
                    masters.Add(person);
                }
            }

            return masters;
        }

        /// <summary>
        /// Gets the master person ID for the specified ssn.
        /// </summary>
        /// <param name="ssn">The SSN to get the master person ID for.</param>
        /// <returns>Returns the master person ID for the specified ssn.</returns>
        public string GetMasternamesPersonId(string ssn)
        {
            // Stays empty when no NMS row matches the SSN, and that empty value is returned.
            string personId = string.Empty;

            // NMS is opened in Normal mode here because the record may need to be locked and
            // updated.
            using (NmsDALC nmsDALC = new NmsDALC(
                _quasaLin.DataFilePath("NMS"),
                " ",
                true,
                BtrFileMode.Normal,
                -1,
                " "))
            {
                Nms nms = new Nms();
                nms.AutoTrimFields = true;
                nms.SSN = ssn;

                // The first Get is an unlocked read, so when a person id already exists it is
                // returned without taking any lock.
                if (nmsDALC.Get(ref nms))
                {
                    // If the person id for the master is null.., initialize it.
                    if (string.IsNullOrWhiteSpace(nms.PersonId))
                    {
                            // Try to get a record lock to keep others from initializing it, and to assure it could be initialized if we did a get without a lock.
                            if (nmsDALC.LockSingleRecord(ref nms, 0))
                            {
                                // It still needs to be initialized, so go ahead and do it.
                                if (string.IsNullOrWhiteSpace(nms.PersonId))
                                {
                                    // The lock-then-check-again order means two callers racing on
                                    // the same record do not both write a new id. The second
                                    // caller finds the id the first one saved and reuses it.
                                    nms.PersonId = StringHelper.GetGUID(true);

                                    // Update the record.
                                    BtrStatus status = nmsDALC.Update(ref nms);

                                    // A failed update or a failed lock throws an exception naming
                                    // the person and the last four characters of the SSN, and no
                                    // id is returned.
                                    if (status == BtrStatus.NoError)
                                    {
                                        // We're done here so release the lock.
                                        nmsDALC.UnlockSingleRecord();
                                    }
                                    else
                                    {
                                        // Bad ending, button it up nice..
                                        throw new Exception(String.Format(
                                            "Could not update NMS record for {0} {1} with ssn ending in {2} to initialize the PersonId field.",
                                            nms.FirstName,
                                            nms.LastName,
                                            nms.SSN.Substring(nms.SSN.Length - 4)));
                                    }
                                }
                            }
                            else
                            {
                                // Bad ending, button it up nice..
                                throw new Exception(String.Format(
                                    "Could not lock NMS record for {0} {1} with ssn ending in {2} to initialize the PersonId field.",
                                    nms.FirstName,
                                    nms.LastName,
                                    nms.SSN.Substring(nms.SSN.Length - 4)));
                            }
                    }

                    // Holds either the id that was already stored or the one just saved. In both
                    // cases it is the value now in the NMS row.
                    personId = nms.PersonId;
                }
            }

            // An empty string means no matching NMS row. Every other path either returns an id or
            // throws.
            return personId;
        }

        #endregion Get Methods
    }
}
