/*
 * Builds the export model of one master person record, a MasterName, along with its address
 * history, known associates, arrests, citations, incidents, warrants, phones and scar, tattoo and
 * MO entries. The public entry point either loads the person by SSN or takes a Person already
 * loaded. It reads the agency, contributor and master group codes from the plugin settings and
 * passes them to the private fillers. Each case-based filler keeps the involvements whose case
 * number resolves to its case type, reads the case record, drops it by case statistics and export
 * settings, then builds the item. Every collection filler in this class returns null instead of an
 * empty collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.StructType;
using QuaveVik.Zalvero.DataObjects;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Rms;
using QuaveVik.IQ.Api.Domain.Complex;
using QuaveVik.IQ.Api.Domain.MasterEvent;
using QuaveVik.IQ.Common.Core;
using Offense = QuaveVik.Zalvero.Common.Objects.Offense;
using Docket = QuaveVik.Zalvero.Common.Objects.Docket;

namespace QuaveVik.Zalvero.Export.InformIQ.Plugin
{
    /// <summary>
    /// Provides methods to build an IQ Object for the Master Name CJIS Object
    /// </summary>
    public static class MasterNameFiller
    {
        /// <summary>
        /// Gets the filled Master Name object for the person with the specified SSN.
        /// </summary>
        /// <param name="ssn">The SSN.</param>
        /// <param name="quasaLin">The zalvero environment.</param>
        /// <param name="pluginSettings">The plugin settings.</param>
        /// <returns>QuaveVik.IQ.Api.Domain.MasterEvent.MasterName.</returns>
        public static MasterName GetIQMasterName(string ssn, QuasaLin quasaLin, ExportServicePluginSettings pluginSettings)
        {
            // The extractor is disposed only after the Person overload returns, so it stays open
            // while the whole master name, including every nested collection, is filled.
            using (var rmsManager = new RmsExtractor(quasaLin))
            {
                // The master person is looked up by SSN, with the string.Empty and true arguments
                // passed as they stand. When no person is found, control falls through to the null
                // return below.
                var person = rmsManager.GetMasterPerson(ssn, string.Empty, true);

                if (person != null)
                {
                    return GetIQMasterName(person, quasaLin, pluginSettings);
                }
            }

            // Reached only when no master person matched the SSN, so callers must handle a null
            // result.
            return null;
        }

        /// <summary>
        /// Gets the filled IQ Master Name object for the Zalvero Person object.
        /// </summary>
        /// <param name="person">The person.</param>
        /// <param name="quasaLin">The zalvero environment.</param>
        /// <param name="pluginSettings">The plugin settings.</param>
        /// <returns>QuaveVik.IQ.Api.Domain.MasterEvent.MasterName.</returns>
        public static MasterName GetIQMasterName(Person person, QuasaLin quasaLin, ExportServicePluginSettings pluginSettings)
        {
            // settings
            var iqAgencyCode = pluginSettings.GetDictionarySetting<string>("IQAgencyCode");
            // These setting values are read once and passed to every filler. The agency code goes
            // into the arrest, citation, incident and warrant document references. The master
            // group code goes into the master name's own reference, its addresses, its known
            // associates and each incident location.
            var iqContributorCode = pluginSettings.GetDictionarySetting<string>("IQContributorCode");
            // In the initializer below, each Code field copies the raw person value. Each matching
            // Text field is the description the lookup helper returns for that code from the named
            // table and category. Only the first alias, if there is one, is exported, formatted as
            // a full name. Attachments, citations and known associates are keyed on NonSharedSSN,
            // while the exported Ssn field comes from SSN. The event key and the document
            // reference both use the person ID, and the reference description is the person's full
            // name.
            var iqMasterGroupCode = pluginSettings.GetDictionarySetting<string>("IQMasterGroupCode");

            // helpers
            var lookupDbHelper = new DBHelper(quasaLin);

            // add in the Master Name Data with a helper for DB descriptions
            var masterName = new MasterName
            {
                AddressHistory = GetMasterNameAddressHistory(person.PreviousAddressList, quasaLin, iqMasterGroupCode, iqContributorCode),
                Alias = (person.AliasList.Count > 0) ? StringHelper.GetPersonFullNameString(person.AliasList[0].LastName, person.AliasList[0].FirstName, person.AliasList[0].MiddleName, person.AliasList[0].NameSuffix) : null,
                Arrests = GetMasterNameArrests(person.CaseInvolvementList, quasaLin, iqAgencyCode, iqContributorCode, pluginSettings),
                Attachments = CommonFiller.GetAttachments(person.NonSharedSSN, CaseType.MasterNames, quasaLin, person.AttachmentList),
                BuildCode = CommonFiller.GetStringOrNull(person.Build),
                BuildText = CommonFiller.GetStringOrNull(lookupDbHelper.GetDescriptionFromCode(LookupTableType.GenericCode, "500", person.Build)),
                Citations = GetMasterNameCitations(person.CaseInvolvementList, person.NonSharedSSN, quasaLin, iqAgencyCode, iqContributorCode, pluginSettings),
                DocumentReference = CommonFiller.GetDocumentReference(iqMasterGroupCode, iqContributorCode, EnumEventType.MasterName, person.PersonID, StringHelper.GetPersonFullNameString(person.LastName, person.FirstName, person.MiddleName, person.NameSuffix)),
                DriversLicenseNumber = CommonFiller.GetStringOrNull(person.LicenseNum),
                EmployerName = CommonFiller.GetStringOrNull(person.Employer),
                EthnicityCode = CommonFiller.GetStringOrNull(person.Ethnicity),
                EthnicityText = CommonFiller.GetStringOrNull(lookupDbHelper.GetDescriptionFromCode(LookupTableType.Nationality, "28", person.Ethnicity)),
                EventKey = CommonFiller.GetEventKey(iqMasterGroupCode, iqContributorCode, person.PersonID),
                EyeColorCode = CommonFiller.GetStringOrNull(person.EyeColorCode),
                EyeColorText = CommonFiller.GetStringOrNull(lookupDbHelper.GetDescriptionFromCode(LookupTableType.GenericCode, "450", person.EyeColorCode)),
                FirstName = CommonFiller.GetStringOrNull(person.FirstName),
                HairColorCode = CommonFiller.GetStringOrNull(person.HairColorCode),
                HairColorText = CommonFiller.GetStringOrNull(lookupDbHelper.GetDescriptionFromCode(LookupTableType.GenericCode, "400", person.HairColorCode)),
                Height = CommonFiller.GetStringOrNull(person.HeightMeasure),
                Incidents = GetMasterNameIncidents(person.CaseInvolvementList, quasaLin, iqAgencyCode, iqContributorCode, iqMasterGroupCode, pluginSettings),
                KnownAssociates = GetMasterNameKnownAssociates(person.NonSharedSSN, quasaLin, iqMasterGroupCode, iqContributorCode),
                LastKnownAddress = GetMasterNamesAddress(person.PersonAddress, quasaLin, iqMasterGroupCode, iqContributorCode),
                LastName = CommonFiller.GetStringOrNull(person.LastName),
                LicenseStateCode = CommonFiller.GetStringOrNull(person.LicenseState),
                LicenseStateText = CommonFiller.GetStringOrNull(lookupDbHelper.GetDescriptionFromCode(LookupTableType.GenericCode, "1050", person.LicenseState)),
                MiddleName = CommonFiller.GetStringOrNull(person.MiddleName),
                NameSuffix = CommonFiller.GetStringOrNull(person.NameSuffix),
                OccupationText = CommonFiller.GetStringOrNull(person.Occupation),
                Phones = GetMasterNamePhones(person.ContactInformationList),
                PlaceOfBirth = CommonFiller.GetStringOrNull(person.BirthPlaceText),
                RaceCode = CommonFiller.GetStringOrNull(person.Race),
                RaceText = CommonFiller.GetStringOrNull(lookupDbHelper.GetDescriptionFromCode(LookupTableType.Nationality, "9", person.Race)),
                SexCode = CommonFiller.GetStringOrNull(person.Sex),
                SexText = CommonFiller.GetStringOrNull(lookupDbHelper.GetDescriptionFromCode(LookupTableType.Nationality, "22", person.Sex)),
                Smts = GetMasterNameSmts(person.ScarsMarksTattoosMOs),
                Ssn = CommonFiller.GetStringOrNull(person.SSN),
                Warrants = GetMasterNameWarrants(person.CaseInvolvementList, quasaLin, iqAgencyCode, iqContributorCode, pluginSettings),
                Weight = CommonFiller.GetStringOrNull(person.WeightMeasure)
            };

            // DateOfBirth is left unset when DOB is blank or whitespace, so the date conversion
            // helper is only called with a non-blank value.
            if (!string.IsNullOrWhiteSpace(person.DOB))
            {
                masterName.DateOfBirth = DateTimeHelper.ConvertZalveroSqlDate(person.DOB);
            }

            return masterName;
        }

        /// <summary>
        /// Maps a Location to an MNAddress, and returns null for a null location. The one-line
        /// address text (street, then city, state and zip separated by spaces) is used as both the
        /// key and the description of the address's document reference. Two records with identical
        /// address text therefore pass identical reference arguments. StreetName is rebuilt with
        /// empty strings in place of the number and apartment, because those two values are
        /// exported in their own fields.
        /// </summary>
        private static MNAddress GetMasterNamesAddress(Location location, QuasaLin quasaLin, string masterGroupCode, string contributorCode)
        {
            if (location == null) return null;

            var descriptionDbHelper = new DBHelper(quasaLin);

            // Each part is joined with a single space even when it is empty. An address with no
            // city, state or zip still ends with its three separating spaces, and that text
            // becomes part of the reference key.
            var address = StringHelper.GetFullAddressString(location.StreetNum, location.StreetPreDir, location.StreetName, location.StreetSuf,
                location.StreetPostDir, location.StreetApt) + " " + location.City + " " + location.State + " " + location.Zip;

            return new MNAddress
            {
                MasterAddressDocumentReference = CommonFiller.GetDocumentReference(masterGroupCode, contributorCode, EnumEventType.MasterName, address, address),
                StreetNumber = CommonFiller.GetStringOrNull(location.StreetNum),
                StreetName = StringHelper.GetFullAddressString(string.Empty, location.StreetPreDir, location.StreetName, location.StreetSuf, location.StreetPostDir, string.Empty),
                Apartment = CommonFiller.GetStringOrNull(location.StreetApt),
                City = CommonFiller.GetStringOrNull(location.City),
                StateCode = CommonFiller.GetStringOrNull(location.State),
                StateText = CommonFiller.GetStringOrNull(descriptionDbHelper.GetDescriptionFromCode(LookupTableType.GenericCode, "1050", location.State)),
                Zip = CommonFiller.GetStringOrNull(location.Zip)
            };
        }

        /// <summary>
        /// Same mapping as the Location overload, applied to an NMS master record. It is used for
        /// each known associate's address.
        /// </summary>
        private static MNAddress GetMasterNamesAddress(Nms nms, QuasaLin quasaLin, string masterGroupCode, string contributorCode)
        {
            if (nms == null) return null;

            var descriptionDbHelper = new DBHelper(quasaLin);

            var address = StringHelper.GetFullAddressString(nms.StreetNum, nms.StreetPreDir, nms.StreetName, nms.StreetSuf,
                nms.StreetPostDir, nms.StreetApt) + " " + nms.City + " " + nms.State + " " + nms.Zip;

            return new MNAddress
            {
                MasterAddressDocumentReference = CommonFiller.GetDocumentReference(masterGroupCode, contributorCode, EnumEventType.MasterName, address, address),
                StreetNumber = CommonFiller.GetStringOrNull(nms.StreetNum),
                StreetName = StringHelper.GetFullAddressString(string.Empty, nms.StreetPreDir, nms.StreetName, nms.StreetSuf, nms.StreetPostDir, string.Empty),
                Apartment = CommonFiller.GetStringOrNull(nms.StreetApt),
                City = CommonFiller.GetStringOrNull(nms.City),
                StateCode = CommonFiller.GetStringOrNull(nms.State),
                StateText = CommonFiller.GetStringOrNull(descriptionDbHelper.GetDescriptionFromCode(LookupTableType.GenericCode, "1050", nms.State)),
                Zip = CommonFiller.GetStringOrNull(nms.Zip)
            };
        }

        /// <summary>
        /// Same mapping again, applied to an offense record. It is used for an incident location
        /// taken from the case's first offense.
        /// </summary>
        private static MNAddress GetMasterNamesAddress(Offense offense, QuasaLin quasaLin, string masterGroupCode, string contributorCode)
        {
            if (offense == null) return null;

            var descriptionDbHelper = new DBHelper(quasaLin);

            var address = StringHelper.GetFullAddressString(offense.StreetNum, offense.StreetPreDir, offense.StreetName, offense.StreetSuf,
                offense.StreetPostDir, offense.StreetApt) + " " + offense.City + " " + offense.State + " " + offense.Zip;

            return new MNAddress
            {
                MasterAddressDocumentReference = CommonFiller.GetDocumentReference(masterGroupCode, contributorCode, EnumEventType.MasterName, address, address),
                StreetNumber = CommonFiller.GetStringOrNull(offense.StreetNum),
                StreetName = StringHelper.GetFullAddressString(string.Empty, offense.StreetPreDir, offense.StreetName, offense.StreetSuf, offense.StreetPostDir, string.Empty),
                Apartment = CommonFiller.GetStringOrNull(offense.StreetApt),
                City = CommonFiller.GetStringOrNull(offense.City),
                StateCode = CommonFiller.GetStringOrNull(offense.State),
                StateText = CommonFiller.GetStringOrNull(descriptionDbHelper.GetDescriptionFromCode(LookupTableType.GenericCode, "1050", offense.State)),
                Zip = CommonFiller.GetStringOrNull(offense.Zip)
            };
        }

        /// <summary>
        /// Converts each previous address through the Location overload and keeps only the non-null
        /// results. A null list, an empty list, or a list whose entries all map to null yields null
        /// instead of an empty collection.
        /// </summary>
        private static ICollection<MNAddress> GetMasterNameAddressHistory(List<Location> previousAddresses, QuasaLin quasaLin, string masterGroupCode, string contributorCode)
        {
            if (previousAddresses == null) return null;
            if (previousAddresses.Count == 0) return null;

            ICollection<MNAddress> addreses = new List<MNAddress>();
            foreach (var address in previousAddresses)
            {
                var add = GetMasterNamesAddress(address, quasaLin, masterGroupCode, contributorCode);
                // A null entry in the list maps to null and is dropped here, so it is never
                // exported as an empty address.
                if (add != null)
                {
                    addreses.Add(add);
                }
            }

            return addreses.Count > 0 ? addreses : null;

        }

        /// <summary>
        /// Finds the person's known associates by reading NMS4 link records keyed by the person's
        /// SSN. Each linked associate SSN is then resolved against the NMS master file. Both files
        /// stay open for the whole loop and are closed by the using blocks. A blank SSN returns
        /// null before any file is opened.
        /// </summary>
        private static ICollection<MNKnownAssociate> GetMasterNameKnownAssociates(string ssn, QuasaLin quasaLin, string masterGroupCode, string contributorCode)
        {
            if (string.IsNullOrWhiteSpace(ssn)) return null;

            var descriptionDbHelper = new DBHelper(quasaLin);
            ICollection<MNKnownAssociate> knownAssociates = new List<MNKnownAssociate>();
            MNKnownAssociate knownAssociate;

            using (var nms = new NmsDALC(quasaLin.DataFilePath("NMS"), " ", true, BtrFileMode.BtrerOVERLAP))
            {
                // One NMS record buffer is reused for every lookup: its SSN is overwritten for
                // each link and Get refills it by reference. Every value needed from it must
                // therefore be copied into the new MNKnownAssociate before the next iteration.
                var rec = new Nms { AutoTrimFields = true };
                using (var nms4 = new Nms4DALC(quasaLin.DataFilePath("NMS4"), " ", true, BtrFileMode.BtrerOVERLAP))
                {
                    var recn4 = new Nms4 { AutoTrimFields = true, SSN = ssn };
                    // GetList is called with the equal-or-greater get code, so the scan starts at
                    // the first NMS4 key at or after this SSN. Which records it returns from there
                    // is decided by GetList.
                    foreach (var n4 in nms4.GetList(recn4, (short)BtrGetCode.BtrGetEqualOrGreater))
                    {
                        rec.SSN = n4.KnownAssocSSN;
                        // A link whose associate SSN has no exact NMS match is skipped without
                        // error.
                        if (nms.Get(ref rec, (short)BtrGetCode.BtrGetEqual))
                        {
                            // The reference description is the associate's SSN, a space, then
                            // first and last name. For example, first name "ANN " and last name
                            // "LEE" give "ANN LEE" after the inner trim, and a blank first name
                            // leaves only "LEE" after the outer trim. Race and sex descriptions
                            // here come from the GenericCode table, whereas the master record
                            // looks them up in the Nationality table.
                            knownAssociate = new MNKnownAssociate
                            {
                                MasterPersonDocumentReference = CommonFiller.GetDocumentReference(masterGroupCode, contributorCode, EnumEventType.MasterName, rec.PersonId, string.Format("{0} {1}", rec.SSN, string.Format("{0} {1}", rec.FirstName.Trim(), rec.LastName).Trim())),
                                FirstName = CommonFiller.GetStringOrNull(rec.FirstName),
                                MiddleName = CommonFiller.GetStringOrNull(rec.MiddleName),
                                LastName = CommonFiller.GetStringOrNull(rec.LastName),
                                RaceCode = CommonFiller.GetStringOrNull(rec.Race),
                                RaceText = CommonFiller.GetStringOrNull(descriptionDbHelper.GetDescriptionFromCode(LookupTableType.GenericCode, "9", rec.Race)),
                                SexCode = CommonFiller.GetStringOrNull(rec.Sex),
                                SexText = CommonFiller.GetStringOrNull(descriptionDbHelper.GetDescriptionFromCode(LookupTableType.GenericCode, "22", rec.Sex)),
                                Address = GetMasterNamesAddress(rec, quasaLin, masterGroupCode, contributorCode)
                            };
                            // The associate's DateOfBirth is set only when the NMS DOB is not
                            // blank.
                            if (!string.IsNullOrWhiteSpace(rec.DOB))
                            {
                                knownAssociate.DateOfBirth = DateTimeHelper.ConvertZalveroSqlDate(rec.DOB);
                            }

                            knownAssociates.Add(knownAssociate);
                        }
                    }
                }
            }

            return knownAssociates.Count > 0 ? knownAssociates : null;
        }

        /// <summary>
        /// Builds exported arrests for each involvement whose reference number resolves to an
        /// Arrest case and exists in the ARREST file. The code reads involvedCases.Count without a
        /// null check, so the list must not be null; an empty list returns null. Each arrest passes
        /// the same status and settings filters that citations, incidents and warrants use.
        /// </summary>
        private static ICollection<MNArrest> GetMasterNameArrests(List<CaseInvolvement> involvedCases, QuasaLin quasaLin, string iqAgencyCode, string iqContributorCode, ExportServicePluginSettings pluginSettings)
        {
            if (involvedCases.Count == 0) return null;

            ICollection<MNArrest> arrests = new List<MNArrest>();
            // The CaseNumberManager has to stay open for the whole loop, because the deferred
            // Where filter below calls GetCaseType on each involvement only as the loop advances.
            using (var cnm = new CaseNumberManager(quasaLin))
            {
                using (var arrestDalc = new ArrestDALC(quasaLin.DataFilePath("ARREST"), " ", true, BtrFileMode.BtrerOVERLAP))
                {
                    var rec = new Arrest { AutoTrimFields = true };
                    foreach (var involvedCase in involvedCases.Where(c => cnm.GetCaseType(c.ReferenceNumber) == CaseType.Arrest))
                    {
                        // The reused record buffer takes the arrest number as its key, and Get
                        // with the equal code refills it only on an exact match. An involvement
                        // with no matching arrest record is skipped.
                        rec.ArrestNum = involvedCase.ReferenceNumber;
                        if (arrestDalc.Get(ref rec, (short)BtrGetCode.BtrGetEqual))
                        {
                            bool caseApproved,
                                caseInvolvesDrugs,
                                caseInvolvesJuveniles,
                                caseInvolvesSexCrimes,
                                unfoundedClassification,
                                inactiveClassification;

                            // GetCaseStatistics returns six flags through out parameters for this
                            // case, and the checks below use all six.
                            CommonFiller.GetCaseStatistics(quasaLin, involvedCase.ReferenceNumber, CaseType.Arrest, out caseApproved,
                                out caseInvolvesDrugs, out caseInvolvesJuveniles, out caseInvolvesSexCrimes, out unfoundedClassification,
                                out inactiveClassification);

                            // Unfounded or inactive cases are never exported, whatever the
                            // settings. Each later check drops a case carrying a sensitive flag
                            // unless the matching boolean setting is on, and drops an unapproved
                            // case unless ExportUnapprovedCases is on. For example, an approved
                            // drug case with ExportCasesInvolvingDrugs off is skipped at the next
                            // check even when every other setting is on. The settings are read
                            // again for each case.
                            if (!unfoundedClassification && !inactiveClassification)
                            {
                                // add cases based on plugin settings
                                if (!caseInvolvesDrugs || pluginSettings.GetDictionarySetting<bool>("ExportCasesInvolvingDrugs"))
                                {
                                    if (!caseInvolvesJuveniles || pluginSettings.GetDictionarySetting<bool>("ExportCasesInvolvingJuveniles"))
                                    {
                                        if (!caseInvolvesSexCrimes || pluginSettings.GetDictionarySetting<bool>("ExportCasesInvolvingSexCrimes"))
                                        {
                                            if (caseApproved || pluginSettings.GetDictionarySetting<bool>("ExportUnapprovedCases"))
                                            {
                                                // get agency info
                                                var troop = string.Empty;
                                                var agencyName = string.Empty;

                                                using (var cometManager = new CommonExtractor(quasaLin))
                                                {
                                                    // For a Rhode Island department flagged as state
                                                    // police, the agency key is the troop followed by
                                                    // the barracks, so troop "A" and barracks "2" give
                                                    // "A2". In all other cases the trimmed troop alone
                                                    // is used. agencyName is passed by reference and
                                                    // keeps its initial empty value if nothing is
                                                    // assigned to it.
                                                    cometManager.GetAgencyInformation((quasaLin.Depart.State == "RI" && quasaLin.Depart.StatePoliceYN == "Y") ?
                                                        string.Format("{0}{1}", rec.Troop.Trim(), rec.Barracks.Trim()) : rec.Troop.Trim(),
                                                        ref troop, ref agencyName);
                                                }

                                                // ArrestTypeText is the description of the
                                                // ArrestType member whose Code attribute matches
                                                // TypeOfArrest. Charges holds every offense row for
                                                // the arrest number, and CourtDescription is the
                                                // sentence of docket offense "1" for that arrest.
                                                var arrest = new MNArrest
                                                {
                                                    AgencyName = agencyName,
                                                    ArrestDate = DateTimeHelper.ConvertZalveroSqlDateTime(rec.ArrestDate, rec.ArrestTime),
                                                    ArrestDocumentReference = CommonFiller.GetDocumentReference(iqAgencyCode, iqContributorCode, EnumEventType.Arrest, rec.ArrestNum, string.Format("Arrest {0}", rec.ArrestNum)),
                                                    ArrestingOfficer = rec.ArrestingID,
                                                    ArrestNumber = rec.ArrestNum,
                                                    ArrestTypeCode = rec.TypeOfArrest,
                                                    ArrestTypeText = EnumExtensions.GetValue<ArrestType>(PerformEnumerationAttributeField.Code, rec.TypeOfArrest).ToDescription(),
                                                    Charges = GetMasterNamesOffenses(rec.ArrestNum, quasaLin),
                                                    CourtDescription = GetMasterNamesOffenseSentence(rec.ArrestNum, quasaLin)
                                                };

                                                // This Contains check uses MNArrest's own equality.
                                                // Whether duplicate involvements of one arrest are
                                                // collapsed therefore depends on how that type
                                                // compares instances.
                                                if (!arrests.Contains(arrest))
                                                {
                                                    arrests.Add(arrest);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return arrests.Count > 0 ? arrests : null;
        }

        /// <summary>
        /// Builds exported citations from involvements whose reference number resolves to a
        /// Citation or ECitation case and that exist in the CITHEAD file. The same status and
        /// settings filters as for arrests are applied. The ssn argument is compared with the
        /// citation's operator SSN to set the involvement type.
        /// </summary>
        private static ICollection<MNCitation> GetMasterNameCitations(List<CaseInvolvement> involvedCases, string ssn, QuasaLin quasaLin, string iqAgencyCode, string iqContributorCode, ExportServicePluginSettings pluginSettings)
        {
            if (involvedCases.Count == 0) return null;

            var descriptionDbHelper = new DBHelper(quasaLin);
            ICollection<MNCitation> citations = new List<MNCitation>();
            using (var cnm = new CaseNumberManager(quasaLin))
            {
                using (var citheadDalc = new CitheadDALC(quasaLin.DataFilePath("CITHEAD"), " ", true, BtrFileMode.BtrerOVERLAP))
                {
                    var rec = new Cithead { AutoTrimFields = true };
                    foreach (var involvedCase in involvedCases.Where(c => cnm.GetCaseType(c.ReferenceNumber) == CaseType.Citation || cnm.GetCaseType(c.ReferenceNumber) == CaseType.ECitation))
                    {
                        rec.CitationNum = involvedCase.ReferenceNumber;
                        if (citheadDalc.Get(ref rec, (short)BtrGetCode.BtrGetEqual))
                        {
                            bool caseApproved,
                                caseInvolvesDrugs,
                                caseInvolvesJuveniles,
                                caseInvolvesSexCrimes,
                                unfoundedClassification,
                                inactiveClassification;

                            // Unlike the other case fillers, this statistics call passes the
                            // resolved case type, because a citation involvement can be either of
                            // two case types.
                            CommonFiller.GetCaseStatistics(quasaLin, involvedCase.ReferenceNumber, cnm.GetCaseType(involvedCase.ReferenceNumber), out caseApproved,
                                out caseInvolvesDrugs, out caseInvolvesJuveniles, out caseInvolvesSexCrimes, out unfoundedClassification,
                                out inactiveClassification);

                            if (!unfoundedClassification && !inactiveClassification)
                            {
                                // add cases based on plugin settings
                                if (!caseInvolvesDrugs || pluginSettings.GetDictionarySetting<bool>("ExportCasesInvolvingDrugs"))
                                {
                                    if (!caseInvolvesJuveniles || pluginSettings.GetDictionarySetting<bool>("ExportCasesInvolvingJuveniles"))
                                    {
                                        if (!caseInvolvesSexCrimes || pluginSettings.GetDictionarySetting<bool>("ExportCasesInvolvingSexCrimes"))
                                        {
                                            if (caseApproved || pluginSettings.GetDictionarySetting<bool>("ExportUnapprovedCases"))
                                            {
                                                // get agency and IBR code info
                                                var troop = string.Empty;
                                                var agencyName = string.Empty;
                                                // ibrCode starts empty and takes the IBR code of the
                                                // first detail row that has a non-blank one.
                                                var ibrCode = string.Empty;
                                                using (var cometManager = new CommonExtractor(quasaLin))
                                                {
                                                    cometManager.GetAgencyInformation((quasaLin.Depart.State == "RI" && quasaLin.Depart.StatePoliceYN == "Y") ?
                                                        string.Format("{0}{1}", rec.Troop.Trim(), rec.Barracks.Trim()) : rec.Troop.Trim(),
                                                        ref troop, ref agencyName);
                                                }

                                                // The CITDET file is opened separately for each
                                                // citation that passes the filters.
                                                using (var citDetDalc = new CitDetDALC(quasaLin.DataFilePath("CITDET"), " ", true, BtrFileMode.BtrerOVERLAP))
                                                {
                                                    var citd = new CitDet { AutoTrimFields = true, CitationNum = rec.CitationNum };
                                                    // Detail rows are read with the equal get code on
                                                    // the citation number. Each row's AutoTrimFields is
                                                    // set before its IBR code is tested.
                                                    foreach (var citDet in citDetDalc.GetList(citd, (short)BtrGetCode.BtrGetEqual))
                                                    {
                                                        citDet.AutoTrimFields = true;
                                                        // Rows with a blank code are skipped. The braced
                                                        // block after continue runs for the first non-blank
                                                        // code and then breaks, so later detail rows are
                                                        // ignored.
                                                        if (string.IsNullOrWhiteSpace(citDet.IBRcode)) continue;
                                                        {
                                                            ibrCode = CommonFiller.GetStringOrNull(citDet.IBRcode);
                                                            break;
                                                        }
                                                    }

                                                    // InvolvementType is "Subject" when the person's SSN
                                                    // equals OperatorSSN and "Owner" in every other
                                                    // case. OffenseDate combines the citation date and
                                                    // time, and the UCR description is looked up from
                                                    // the selected IBR code.
                                                    var citation = new MNCitation
                                                    {
                                                        AgencyName = agencyName,
                                                        CitationDocumentReference = CommonFiller.GetDocumentReference(iqAgencyCode, iqContributorCode, EnumEventType.Citation, rec.CitationNum, string.Format("Citation {0}", rec.CitationNum)),
                                                        CitationNumber = rec.CitationNum,
                                                        InvolvementType = ssn == rec.OperatorSSN ? "Subject" : "Owner",
                                                        OffenseDate = DateTimeHelper.ConvertZalveroSqlDateTime(rec.CitationDate, rec.CitationTime),
                                                        UCRCode = CommonFiller.GetStringOrNull(ibrCode),
                                                        UCRDescription = CommonFiller.GetStringOrNull(descriptionDbHelper.GetDescriptionFromCode(LookupTableType.GenericCode, "1100", ibrCode))
                                                    };

                                                    // As with arrests, duplicates are detected by
                                                    // MNCitation's own equality.
                                                    if (!citations.Contains(citation))
                                                    {
                                                        citations.Add(citation);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return citations.Count > 0 ? citations : null;
        }

        /// <summary>
        /// Builds exported incidents from involvements that resolve to Incident cases in the
        /// INCIDENT file, using the same filters as arrests. Like warrants, it records the person's
        /// involvement code and description from the involvement. It also adds the location of the
        /// case's first offense and the reporting officer's name.
        /// </summary>
        private static ICollection<MNIncident> GetMasterNameIncidents(List<CaseInvolvement> involvedCases, QuasaLin quasaLin, string iqAgencyCode, string iqContributorCode, string masterGroupCode, ExportServicePluginSettings pluginSettings)
        {
            if (involvedCases.Count == 0) return null;

            ICollection<MNIncident> incidents = new List<MNIncident>();
            using (var cnm = new CaseNumberManager(quasaLin))
            {
                using (var incidentDalc = new IncidentDALC(quasaLin.DataFilePath("INCIDENT"), " ", true, BtrFileMode.BtrerOVERLAP))
                {
                    var rec = new Incident { AutoTrimFields = true };
                    // The case type check runs for each involvement while the CaseNumberManager is
                    // open. The manager and the INCIDENT file both stay open until every
                    // involvement has been processed.
                    foreach (var involvedCase in involvedCases.Where(c => cnm.GetCaseType(c.ReferenceNumber) == CaseType.Incident))
                    {
                        rec.IncidentNum = involvedCase.ReferenceNumber;
                        if (incidentDalc.Get(ref rec, (short)BtrGetCode.BtrGetEqual))
                        {
                            bool caseApproved,
                                caseInvolvesDrugs,
                                caseInvolvesJuveniles,
                                caseInvolvesSexCrimes,
                                unfoundedClassification,
                                inactiveClassification;

                            CommonFiller.GetCaseStatistics(quasaLin, involvedCase.ReferenceNumber, CaseType.Incident, out caseApproved,
                                out caseInvolvesDrugs, out caseInvolvesJuveniles, out caseInvolvesSexCrimes, out unfoundedClassification,
                                out inactiveClassification);

                            if (!unfoundedClassification && !inactiveClassification)
                            {
                                // add cases based on plugin settings
                                if (!caseInvolvesDrugs || pluginSettings.GetDictionarySetting<bool>("ExportCasesInvolvingDrugs"))
                                {
                                    if (!caseInvolvesJuveniles || pluginSettings.GetDictionarySetting<bool>("ExportCasesInvolvingJuveniles"))
                                    {
                                        if (!caseInvolvesSexCrimes || pluginSettings.GetDictionarySetting<bool>("ExportCasesInvolvingSexCrimes"))
                                        {
                                            if (caseApproved || pluginSettings.GetDictionarySetting<bool>("ExportUnapprovedCases"))
                                            {
                                                // get agency info
                                                var troop = string.Empty;
                                                var agencyName = string.Empty;

                                                using (var cometManager = new CommonExtractor(quasaLin))
                                                {
                                                    cometManager.GetAgencyInformation((quasaLin.Depart.State == "RI" && quasaLin.Depart.StatePoliceYN == "Y") ?
                                                        string.Format("{0}{1}", rec.Troop.Trim(), rec.Barracks.Trim()) : rec.Troop.Trim(),
                                                        ref troop, ref agencyName);
                                                }

                                                // IncidentLocation is built with the master group
                                                // code, while the incident's own document reference
                                                // uses the agency code. ReportingOfficerText is null
                                                // when the reporting ID is blank or matches no
                                                // officer. When the incident has no offense with
                                                // sequence "1", the location is an empty address
                                                // object rather than null.
                                                var incident = new MNIncident
                                                {
                                                    AgencyName = agencyName,
                                                    Charges = GetMasterNamesOffenses(rec.IncidentNum, quasaLin),
                                                    IncidentDate = DateTimeHelper.ConvertZalveroSqlDateTime(rec.IncidentDate, rec.IncidentTime),
                                                    IncidentDocumentReference = CommonFiller.GetDocumentReference(iqAgencyCode, iqContributorCode, EnumEventType.Incident, rec.IncidentNum, string.Format("Incident {0}", rec.IncidentNum)),
                                                    IncidentInvolvementCode = involvedCase.InvolvementType.Code,
                                                    IncidentInvolvementText = involvedCase.InvolvementType.Description,
                                                    IncidentLocation = GetMasterNamesOffenseLocation(rec.IncidentNum, quasaLin, masterGroupCode, iqContributorCode),
                                                    IncidentNumber = rec.IncidentNum,
                                                    ReportingOfficerCode = rec.ReportingID,
                                                    ReportingOfficerText = GetOfficerName(rec.ReportingID, quasaLin),
                                                };

                                                // Duplicates are detected by MNIncident's own
                                                // equality.
                                                if (!incidents.Contains(incident))
                                                {
                                                    incidents.Add(incident);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return incidents.Count > 0 ? incidents : null;
        }

        /// <summary>
        /// Builds exported warrants from involvements that resolve to Warrant cases in the WARRANT
        /// file, using the same filters as arrests. WarrantDate is converted from the application
        /// date with the date-only helper, so no time is combined into it.
        /// </summary>
        private static ICollection<MNWarrant> GetMasterNameWarrants(List<CaseInvolvement> involvedCases, QuasaLin quasaLin, string iqAgencyCode, string iqContributorCode, ExportServicePluginSettings pluginSettings)
        {
            if (involvedCases.Count == 0) return null;

            ICollection<MNWarrant> warrants = new List<MNWarrant>();
            using (var cnm = new CaseNumberManager(quasaLin))
            {
                using (var warrantDalc = new WarrantDALC(quasaLin.DataFilePath("WARRANT"), " ", true, BtrFileMode.BtrerOVERLAP))
                {
                    var rec = new Warrant { AutoTrimFields = true };
                    foreach (var involvedCase in involvedCases.Where(c => cnm.GetCaseType(c.ReferenceNumber) == CaseType.Warrant))
                    {
                        rec.WarrantNum = involvedCase.ReferenceNumber;
                        if (warrantDalc.Get(ref rec, (short)BtrGetCode.BtrGetEqual))
                        {
                            bool caseApproved,
                                caseInvolvesDrugs,
                                caseInvolvesJuveniles,
                                caseInvolvesSexCrimes,
                                unfoundedClassification,
                                inactiveClassification;

                            CommonFiller.GetCaseStatistics(quasaLin, involvedCase.ReferenceNumber, CaseType.Warrant, out caseApproved,
                                out caseInvolvesDrugs, out caseInvolvesJuveniles, out caseInvolvesSexCrimes, out unfoundedClassification,
                                out inactiveClassification);

                            if (!unfoundedClassification && !inactiveClassification)
                            {
                                // add cases based on plugin settings
                                if (!caseInvolvesDrugs || pluginSettings.GetDictionarySetting<bool>("ExportCasesInvolvingDrugs"))
                                {
                                    if (!caseInvolvesJuveniles || pluginSettings.GetDictionarySetting<bool>("ExportCasesInvolvingJuveniles"))
                                    {
                                        if (!caseInvolvesSexCrimes || pluginSettings.GetDictionarySetting<bool>("ExportCasesInvolvingSexCrimes"))
                                        {
                                            if (caseApproved || pluginSettings.GetDictionarySetting<bool>("ExportUnapprovedCases"))
                                            {
                                                // get agency info
                                                var troop = string.Empty;
                                                var agencyName = string.Empty;

                                                using (var cometManager = new CommonExtractor(quasaLin))
                                                {
                                                    cometManager.GetAgencyInformation((quasaLin.Depart.State == "RI" && quasaLin.Depart.StatePoliceYN == "Y") ?
                                                        string.Format("{0}{1}", rec.Troop.Trim(), rec.Barracks.Trim()) : rec.Troop.Trim(),
                                                        ref troop, ref agencyName);
                                                }

                                                // Active and Served are set to true for every
                                                // exported warrant; neither value is read from the
                                                // warrant record.
                                                var warrant = new MNWarrant
                                                {
                                                    Active = true,
                                                    AgencyName = agencyName,
                                                    Charges = GetMasterNamesOffenses(rec.WarrantNum, quasaLin),
                                                    Served = true,
                                                    WarrantDate = DateTimeHelper.ConvertZalveroSqlDate(rec.ApplicationDate),
                                                    WarrantDocumentReference = CommonFiller.GetDocumentReference(iqAgencyCode, iqContributorCode, EnumEventType.Warrant, rec.WarrantNum, string.Format("Warrant {0}", rec.WarrantNum)),
                                                    WarrantInvolvementCode = involvedCase.InvolvementType.Code,
                                                    WarrantInvolvementText = involvedCase.InvolvementType.Description,
                                                    WarrantNumber = rec.WarrantNum
                                                };

                                                // Duplicates are detected by MNWarrant's own
                                                // equality.
                                                if (!warrants.Contains(warrant))
                                                {
                                                    warrants.Add(warrant);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return warrants.Count > 0 ? warrants : null;
        }

        /// <summary>
        /// Keeps only contact entries whose InfoType is one of the five phone types listed in the
        /// switch, and skips any other entry. PhoneType is the description of the entry's InfoType.
        /// A null list, an empty list, or a list with no phone entries yields null.
        /// </summary>
        private static ICollection<Phone> GetMasterNamePhones(List<ContactInformation> contactInfoList)
        {
            if (contactInfoList == null) return null;
            if (contactInfoList.Count == 0) return null;

            ICollection<Phone> phones = new List<Phone>();
            foreach (var s in contactInfoList)
            {
                switch (s.InfoType)
                {
                    case ContactInfoType.HomePhone:
                    case ContactInfoType.CellPhone:
                    case ContactInfoType.WorkPhone:
                    case ContactInfoType.OtherPhone:
                    case ContactInfoType.CallbackNumber:
                        {
                            var p = new Phone
                            {
                                Number = CommonFiller.GetStringOrNull(s.ContactInfo),
                                Extension = CommonFiller.GetStringOrNull(s.PhoneExt),
                                PhoneType = (s.InfoType).ToDescription()
                            };
                            phones.Add(p);
                        }
                        break;
                }
            }
            return phones.Count > 0 ? phones : null;
        }

        /// <summary>
        /// Exports entries of type ModusOperandi, Scar or Tattoo and skips any other CodeType.
        /// Every exported entry is marked Active, and its Description is exported as the location.
        /// The type text is the description of the CodeType value.
        /// </summary>
        private static ICollection<MNSmt> GetMasterNameSmts(List<ScarMarkTattooMO> smtList)
        {
            if (smtList == null) return null;
            if (smtList.Count == 0) return null;

            ICollection<MNSmt> smts = new List<MNSmt>();
            foreach (var s in smtList)
            {
                switch (s.CodeType)
                {
                    case ScarMarkTattooMOType.ModusOperandi:
                    case ScarMarkTattooMOType.Scar:
                    case ScarMarkTattooMOType.Tattoo:
                        {
                            var smt = new MNSmt
                            {
                                Active = true,
                                Location = CommonFiller.GetStringOrNull(s.Description),
                                SmtTypeCode = CommonFiller.GetStringOrNull(s.Code),
                                SmtTypeText = CommonFiller.GetStringOrNull(s.CodeType.ToDescription()),
                            };
                            // DateEntered combines the created date and time, and is set only when
                            // a created date is present.
                            if (!string.IsNullOrWhiteSpace(s.CreatedDate))
                            {
                                smt.DateEntered = DateTimeHelper.ConvertZalveroSqlDateTime(s.CreatedDate, s.CreatedTime);
                            }

                            smts.Add(smt);
                        }
                        break;
                }
            }
            return smts.Count > 0 ? smts : null;
        }

        /// <summary>
        /// Returns one charge for each OFFENSE row matched by case number. A blank case number
        /// returns null before the file is opened, and a case with no matching rows also gives
        /// null.
        /// </summary>
        private static ICollection<MNCharge> GetMasterNamesOffenses(string caseNumber, QuasaLin quasaLin)
        {
            if (string.IsNullOrWhiteSpace(caseNumber)) return null;

            var descriptionDbHelper = new DBHelper(quasaLin);
            ICollection<MNCharge> charges = new List<MNCharge>();
            using (var offenseDalc = new OffenseDALC(quasaLin.DataFilePath("OFFENSE"), " ", true, BtrFileMode.BtrerOVERLAP))
            {
                MNCharge charge;
                var rec = new Offense { AutoTrimFields = true, Casenum = caseNumber };
                foreach (var row in offenseDalc.GetList(rec, (short)BtrGetCode.BtrGetEqual))
                {
                    // Expunged rows (ExpungedYN "Y") keep their severity and UCR fields but export
                    // no statute code, and their statute text is "EXPUNGED". For other rows the
                    // statute code joins chapter, section and sequence with spaces and trims the
                    // ends. For example, chapter "11", section "5" and sequence "3" give "11 5 3",
                    // and a blank chapter gives "5 3". Severity text is the
                    // CrimeClassificationType description whose code matches, or null when the
                    // field is blank.
                    charge = new MNCharge
                    {
                        ChargeSeverityCode = CommonFiller.GetStringOrNull(row.FelonyMisdomenor),
                        ChargeSeverityText = !string.IsNullOrWhiteSpace(row.FelonyMisdomenor) ? EnumExtensions.GetValue<CrimeClassificationType>(PerformEnumerationAttributeField.Code, row.FelonyMisdomenor).ToDescription() : null,
                        StatuteCode = row.ExpungedYN == "Y" ? null : CommonFiller.GetStringOrNull(string.Format("{0} {1} {2}", row.Chapter, row.Section, row.Seq).Trim()),
                        StatuteText = row.ExpungedYN == "Y" ? "EXPUNGED" : CommonFiller.GetStringOrNull(row.Desc),
                        UcrCode = CommonFiller.GetStringOrNull(row.IBRcode),
                        UcrText = CommonFiller.GetStringOrNull(descriptionDbHelper.GetDescriptionFromCode(LookupTableType.GenericCode, "1100", row.IBRcode))
                    };

                    charges.Add(charge);
                }
            }
            return charges.Count > 0 ? charges : null;
        }

        /// <summary>
        /// Reads the offense with sequence "1" for the case and maps its address. Unlike the other
        /// address helpers, it returns an empty MNAddress rather than null when no such offense
        /// exists. The case number is not checked for blanks before the lookup.
        /// </summary>
        private static MNAddress GetMasterNamesOffenseLocation(string caseNumber, QuasaLin quasaLin, string masterGroupCode, string contributorCode)
        {
            var address = new MNAddress();

            using (var offenseDalc = new OffenseDALC(quasaLin.DataFilePath("OFFENSE"), " ", true, BtrFileMode.BtrerOVERLAP))
            {
                var rec = new Offense { AutoTrimFields = true, Casenum = caseNumber, Seq = "1" };
                if (offenseDalc.Get(ref rec, (short)BtrGetCode.BtrGetEqual))
                {
                    address = GetMasterNamesAddress(rec, quasaLin, masterGroupCode, contributorCode);
                }
            }

            return address;
        }

        /// <summary>
        /// Returns the sentence of docket offense "1" for the case. It returns null when the case
        /// number is blank, no docket record matches, or the sentence is blank.
        /// </summary>
        private static string GetMasterNamesOffenseSentence(string caseNumber, QuasaLin quasaLin)
        {
            if (string.IsNullOrWhiteSpace(caseNumber)) return null;

            var sentence = string.Empty;

            using (var docketDalc = new DocketDALC(quasaLin.DataFilePath("DOCKET"), " ", true, BtrFileMode.BtrerOVERLAP))
            {
                var rec = new Docket { AutoTrimFields = true, Casenum = caseNumber, OffenseNum = "1" };
                if (docketDalc.Get(ref rec, (short)BtrGetCode.BtrGetEqual))
                {
                    sentence = CommonFiller.GetStringOrNull(rec.Sentence);
                }
            }

            // This last whitespace check turns both the initial empty string and a blank sentence
            // into null.
            return string.IsNullOrWhiteSpace(sentence) ? null : sentence;
        }

        /// <summary>
        /// Resolves an officer ID to a formatted full name through the lookup data manager. It
        /// returns null for a blank ID, for an ID with no officer record, or for a name that
        /// formats to whitespace.
        /// </summary>
        private static string GetOfficerName(string officerID, QuasaLin quasaLin)
        {
            if (string.IsNullOrWhiteSpace(officerID)) return null;

            var officerName = string.Empty;

            using (var lookupDataManager = new LookupDataManager(quasaLin))
            {
                var officer = lookupDataManager.GetOfficerRecordByID(officerID);
                if (officer != null)
                {
                    // Each name part is trimmed before formatting, so these fields must not be
                    // null on a found officer record.
                    officerName = StringHelper.GetPersonFullNameString(officer.LastName.Trim(), officer.FirstName.Trim(), officer.MiddleName.Trim(), officer.NameSuf.Trim());
                }
            }

            return string.IsNullOrWhiteSpace(officerName) ? null : officerName;
        }
    }
}
