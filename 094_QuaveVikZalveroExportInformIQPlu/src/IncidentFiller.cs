/*
 * Converts an incident export report into an Incident event object, reading agency, contributor
 * and master group codes from the plugin settings. GetIQIncident copies scalar fields directly,
 * converts dates only when their source strings are non-blank, turns the status code into text and
 * fills in officer names by officer type. Collections such as locations, people, property,
 * vehicles, narratives and offenses are built by private helpers, and each helper returns null
 * instead of an empty collection when there is nothing to send. Most per-item conversion goes to
 * CommonFiller, while offenses are assembled here with descriptions looked up through
 * LookupDataManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.DataObjects;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Rms.Incident;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.IQ.Api.Domain.Enums;
using QuaveVik.IQ.Api.Domain.Event;
using QuaveVik.IQ.Common.Core;

namespace QuaveVik.Zalvero.Export.InformIQ.Plugin
{
    public static class IncidentFiller
    {
        /// <summary>
        /// genericCaseData must be an IncidentExportReport, because the cast throws
        /// InvalidCastException for any other type. Exceptions reach the caller unchanged.
        /// </summary>
        public static Incident GetIQIncident(object genericCaseData, QuasaLin quasaLin,
            ExportServicePluginSettings pluginSettings)
        {
            try
            {
                // The agency and contributor codes build the event key. The master group and
                // contributor codes are passed on for each involved person.
                var iqAgencyCode = pluginSettings.GetDictionarySetting<string>("IQAgencyCode");
                var iqContributorCode = pluginSettings.GetDictionarySetting<string>("IQContributorCode");
                var iqMasterGroupCode = pluginSettings.GetDictionarySetting<string>("IQMasterGroupCode");
                var incidentExportReport = (IncidentExportReport) genericCaseData;

                var iqCase = new Incident
                {
                    AgencyJurisdictionID = incidentExportReport.IncidentReport.AgencyORI,
                    AgencyJurisdictionName = incidentExportReport.IncidentReport.AgencyName
                };

                // Attachments are resolved against the incident's case number with
                // CaseType.Incident.
                iqCase.Attachments = CommonFiller.GetAttachments(
                    incidentExportReport.IncidentReport.CaseNumber,
                    CaseType.Incident,
                    quasaLin,
                    incidentExportReport.IncidentReport.AttachmentList);

                iqCase.CallForServiceNumber = CommonFiller.GetStringOrNull(incidentExportReport.IncidentReport.CallNumber);
                iqCase.CaseNumber = incidentExportReport.IncidentReport.CaseNumber;
                iqCase.CaseStatusCode1 = CommonFiller.GetStringOrNull(incidentExportReport.IncidentReport.StatusCode);
                iqCase.CollegeUniversityFlag = incidentExportReport.IncidentReport.CleryReportingOnly;
                iqCase.DomesticViolenceFlag = incidentExportReport.IncidentReport.DomesticViolence;
                // The key uses CaseNumber on the export report itself, not on IncidentReport.
                iqCase.EventKey = CommonFiller.GetEventKey( iqAgencyCode, iqContributorCode, incidentExportReport.CaseNumber);
                iqCase.ExceptionalClearanceCode = CommonFiller.GetStringOrNull(incidentExportReport.IncidentReport.ExceptionalClearing.Code);
                iqCase.ExceptionalClearanceText = CommonFiller.GetStringOrNull(incidentExportReport.IncidentReport.ExceptionalClearing.Description);
                iqCase.GangRelatedFlag = incidentExportReport.IncidentReport.GangRelated;
                // Both IncidentNumber and IncidentText receive the case number.
                iqCase.IncidentNumber = incidentExportReport.IncidentReport.CaseNumber;
                iqCase.IncidentText = incidentExportReport.IncidentReport.CaseNumber;
                // Only one location is sent, taken from the first offense whose location converts
                // (see GetIncidentLocation).
                iqCase.InvolvedLocations = GetIncidentLocation(incidentExportReport.IncidentReport.Offenses,
                    EnumInvolvedLocation.Incident);
                iqCase.InvolvedPeople = GetIncidentInvolvedPeople(incidentExportReport.IncidentReport.Offenders,
                    incidentExportReport.IncidentReport.Victims, incidentExportReport.IncidentReport.InvolvedEntities, quasaLin, iqMasterGroupCode, iqContributorCode);
                iqCase.InvolvedProperty = GetIncidentInvolvedProperty(incidentExportReport.IncidentReport.DrugPropertyList,
                    incidentExportReport.IncidentReport.OtherPropertyList);
                iqCase.InvolvedVehicles = GetIncidentInvolvedVehicles(incidentExportReport.IncidentReport.VehiclePropertyList);
                iqCase.Narratives =
                    GetIncidentNarratives(incidentExportReport.IncidentReport.Narratives);
                iqCase.Offenses =
                    GetIncidentOffenses(incidentExportReport.IncidentReport.Offenses, incidentExportReport.IncidentReport.Officers,
                        incidentExportReport.IncidentReport.DomesticViolence, quasaLin);

                // Each date field is set only when its source string is non-blank, and otherwise
                // keeps the Incident default. Clearance and status dates are converted as dates
                // only, while start, end and report combine a date with its time string.
                if (!string.IsNullOrWhiteSpace(incidentExportReport.IncidentReport.ClearanceDate))
                {
                    iqCase.DateCleared = DateTimeHelper.ConvertZalveroSqlDate(incidentExportReport.IncidentReport.ClearanceDate);
                }

                if (!string.IsNullOrWhiteSpace(incidentExportReport.IncidentReport.IncidentStartDate))
                {
                    iqCase.DateIncidentStart = DateTimeHelper.ConvertZalveroSqlDateTime(incidentExportReport.IncidentReport.IncidentStartDate,
                        incidentExportReport.IncidentReport.IncidentStartTime);
                }

                if (!string.IsNullOrWhiteSpace(incidentExportReport.IncidentReport.IncidentEndDate))
                {
                    iqCase.DateIncidentEnd = DateTimeHelper.ConvertZalveroSqlDateTime(incidentExportReport.IncidentReport.IncidentEndDate,
                        incidentExportReport.IncidentReport.IncidentEndTime);
                }

                if (!string.IsNullOrWhiteSpace(incidentExportReport.IncidentReport.ReportDate))
                {
                    iqCase.DateReported = DateTimeHelper.ConvertZalveroSqlDateTime(incidentExportReport.IncidentReport.ReportDate,
                        incidentExportReport.IncidentReport.ReportTime);
                }

                if (!string.IsNullOrWhiteSpace(incidentExportReport.IncidentReport.StatusDate))
                {
                    iqCase.DateStatus = DateTimeHelper.ConvertZalveroSqlDate(incidentExportReport.IncidentReport.StatusDate);
                }

                // The match is exact and case-sensitive. For example, "a" or "X" falls to the
                // default, which gives "Incident (status=X)". CaseStatusCode1 already holds the
                // raw code, and StatusText is given the same text as CaseStatusText1.
                if (!string.IsNullOrWhiteSpace(incidentExportReport.IncidentReport.StatusCode))
                {
                    switch (incidentExportReport.IncidentReport.StatusCode)
                    {
                        case "A":
                            iqCase.CaseStatusText1 = "Incident Closed by Arrest";
                            break;
                        case "C":
                            iqCase.CaseStatusText1 = "Incident Closed";
                            break;
                        case "N":
                            iqCase.CaseStatusText1 = "No crime involved";
                            break;
                        case "O":
                            iqCase.CaseStatusText1 = "Incident Open";
                            break;
                        case "S":
                            iqCase.CaseStatusText1 = "Incident Investigation Suspended";
                            break;
                        case "U":
                            iqCase.CaseStatusText1 = "Incident Unfounded";
                            break;
                        default:
                            iqCase.CaseStatusText1 = $"Incident (status={incidentExportReport.IncidentReport.StatusCode})";
                            break;
                    }

                    iqCase.StatusText = iqCase.CaseStatusText1;
                }

                // Officers is enumerated directly, so it must not be null here. When several
                // officers share a type, the last one in the list wins, and officer types other
                // than these three are ignored.
                foreach (var caseOfficer in incidentExportReport.IncidentReport.Officers)
                {
                    switch (caseOfficer.OfficerType)
                    {
                        case OfficerType.Approving:
                            iqCase.ApprovingOfficerName = StringHelper
                                .GetPersonFullNameString(
                                    caseOfficer.LastName, 
                                    caseOfficer.FirstName,
                                    caseOfficer.MiddleName,
                                    caseOfficer.NameSuffix);
                            iqCase.ApprovingOfficerIdentification = caseOfficer.OfficerId;
                            break;
                        case OfficerType.Detective:
                            iqCase.InvestigatingOfficerName = StringHelper
                                .GetPersonFullNameString(
                                    caseOfficer.LastName, 
                                    caseOfficer.FirstName, 
                                    caseOfficer.MiddleName, 
                                    caseOfficer.NameSuffix);
                            iqCase.InvestigatingOfficerIdentification = caseOfficer.OfficerId;
                            break;
                        case OfficerType.Reporting:
                            iqCase.ReportingOfficerName = StringHelper
                                .GetPersonFullNameString(
                                    caseOfficer.LastName,
                                    caseOfficer.FirstName,
                                    caseOfficer.MiddleName, 
                                    caseOfficer.NameSuffix);
                            iqCase.ReportingOfficerIdentification = caseOfficer.OfficerId;
                            break;
                    }
                }

                return iqCase;
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region Person Functions

        /// <summary>
        /// Returns null when all three lists are null or empty, and treats a null list as empty.
        /// People are added in order: offenders, then victims, then other involved entities.
        /// Offenders are converted directly, victims and involved entities through their
        /// PersonInformation, and every person is tagged EnumInvolvedPerson.NotSet.
        /// </summary>
        private static ICollection<QuaveVik.IQ.Api.Domain.SubEvent.Person> GetIncidentInvolvedPeople(
            List<Offender> offenderList,
            List<InvolvedEntity> victimList,
            List<InvolvedEntity> involvedList,
            QuasaLin env,
            string masterGroupCode,
            string contributorCode)
        {
            if (offenderList == null && victimList == null && involvedList == null) return null;
            offenderList = offenderList ?? new List<Offender>();
            victimList = victimList ?? new List<InvolvedEntity>();
            involvedList = involvedList ?? new List<InvolvedEntity>();
            // Lists that are present but empty give null as well, so the caller never receives an
            // empty collection.
            if (offenderList.Count == 0 && victimList.Count == 0 && involvedList.Count == 0) return null;

            var involvedPeople = new List<QuaveVik.IQ.Api.Domain.SubEvent.Person>();

            foreach (var offender in offenderList)
            {
                if (offender != null)
                {
                    var involvedPerson = CommonFiller.GetInvolvedPerson(offender, EnumEventType.Incident, env, masterGroupCode, contributorCode, EnumInvolvedPerson.NotSet);
                    if(involvedPerson != null)
                        involvedPeople.Add(involvedPerson);
                }
            }

            // Victim entries are dereferenced directly, so only a null PersonInformation is
            // skipped.
            foreach (var victim in victimList)
            {
                if (victim.PersonInformation != null)
                {
                    var involvedPerson = CommonFiller.GetInvolvedPerson(victim.PersonInformation, EnumEventType.Incident, env, masterGroupCode, contributorCode, EnumInvolvedPerson.NotSet);
                    if (involvedPerson != null)
                        involvedPeople.Add(involvedPerson);
                }
            }

            foreach (var involved in involvedList)
            {
                if (involved.PersonInformation != null)
                {
                    var involvedPerson = CommonFiller.GetInvolvedPerson(involved.PersonInformation, EnumEventType.Incident, env, masterGroupCode, contributorCode, EnumInvolvedPerson.NotSet);
                    if (involvedPerson != null)
                        involvedPeople.Add(involvedPerson);
                }
            }

            // When every conversion returned null, the result is null rather than an empty list.
            if (involvedPeople.Count <= 0) return null;
            return involvedPeople;
        }

        #endregion

        #region Vehicle Functions

        /// <summary>
        /// Returns null for a null or empty list. Null entries, and vehicles that CommonFiller
        /// cannot convert, are skipped.
        /// </summary>
        private static ICollection<QuaveVik.IQ.Api.Domain.SubEvent.Vehicle> GetIncidentInvolvedVehicles(
            List<Vehicle> vehicleList)
        {
            if (vehicleList == null) return null;
            if (vehicleList.Count == 0) return null;

            var involvedVehicles = new List<QuaveVik.IQ.Api.Domain.SubEvent.Vehicle>();

            foreach (var vehicle in vehicleList)
            {
                if (vehicle == null) continue;
                var involvedVehicle = CommonFiller.GetInvolvedVehicle(vehicle);
                if (involvedVehicle != null)
                    involvedVehicles.Add(involvedVehicle);
            }

            if (involvedVehicles.Count <= 0) return null;
            return involvedVehicles;
        }

        #endregion

        #region Property Functions

        /// <summary>
        /// Drug property is added before other property. Null lists count as empty, and if both
        /// lists are empty or every conversion fails, the result is null.
        /// </summary>
        private static ICollection<QuaveVik.IQ.Api.Domain.SubEvent.Property> GetIncidentInvolvedProperty(
            List<PropertyDrug> drugList,
            List<PropertyOther> otherList)
        {

            if (drugList == null && otherList == null) return null;
            drugList = drugList ?? new List<PropertyDrug>();
            otherList = otherList ?? new List<PropertyOther>();
            if (drugList.Count == 0 && otherList.Count == 0) return null;

            var involvedProperties = new List<QuaveVik.IQ.Api.Domain.SubEvent.Property>();

            foreach (var drug in drugList)
            {
                if (drug == null) continue;
                var involvedProperty = CommonFiller.GetInvolvedProperty(drug);
                if (involvedProperty != null)
                    involvedProperties.Add(involvedProperty);
            }

            foreach (var other in otherList)
            {
                if (other == null) continue;
                var involvedProperty = CommonFiller.GetInvolvedProperty(other);
                if (involvedProperty != null)
                    involvedProperties.Add(involvedProperty);
            }

            if (involvedProperties.Count <= 0) return null;
            return involvedProperties;
        }

        #endregion

        #region Offenses Functions

        /// <summary>
        /// The guards above mean GetInvolvedOffenses always gets a non-empty list, so it returns a
        /// list here rather than null before Count is read.
        /// </summary>
        private static ICollection<QuaveVik.IQ.Api.Domain.SubEvent.Offense> GetIncidentOffenses(
            List<Offense> offenseList,
            List<Officer> officerList, 
            bool domesticViolenceFlag, 
            QuasaLin quasaLin)
        {
            if (offenseList == null) return null;
            if (offenseList.Count == 0) return null;

            var completedOffenses = GetInvolvedOffenses(offenseList, quasaLin, officerList, domesticViolenceFlag);
            if (completedOffenses.Count <= 0) return null;
            return completedOffenses;
        }

        #endregion

        #region Narrative Functions

        /// <summary>
        /// Returns null when there are no narratives, or when CommonFiller produces an empty
        /// collection from them.
        /// </summary>
        private static ICollection<QuaveVik.IQ.Api.Domain.SubEvent.Narrative> GetIncidentNarratives(
            List<Narrative> narrativeList)
        {
            if (narrativeList == null) return null;
            if (narrativeList.Count == 0) return null;

            var involvedNarratives = CommonFiller.GetInvolvedNarratives(narrativeList);
            if (involvedNarratives.Count <= 0) return null;
            return involvedNarratives;
        }

        #endregion

        #region Location Functions

        /// <summary>
        /// Returns at most one location. The loop stops at the first offense whose location
        /// converts to a non-null value; for offenses whose conversions give null, then B, then C,
        /// the result holds only B's location.
        /// </summary>
        private static ICollection<QuaveVik.IQ.Api.Domain.SubEvent.Location> GetIncidentLocation(List<Offense> offenses,
            EnumInvolvedLocation involvedDescriminator)
        {
            if (offenses == null) return null;
            if (offenses.Count == 0) return null;

            var involvedLocations = new List<QuaveVik.IQ.Api.Domain.SubEvent.Location>();

            foreach (var offense in offenses)
            {
                var involvedLocation = CommonFiller.GetInvolvedLocation(offense.OffenseLocation, involvedDescriminator);
                if (involvedLocation != null)
                {
                    involvedLocations.Add(involvedLocation);
                    break;
                }
            }

            if (involvedLocations.Count <= 0) return null;
            return involvedLocations;
        }

        #endregion

        #region Get Offenses

        /// <summary>
        /// Builds one output offense for each input offense, in order, with no filtering. The
        /// approving officer name is worked out once and copied onto every offense.
        /// </summary>
        private static ICollection<QuaveVik.IQ.Api.Domain.SubEvent.Offense> GetInvolvedOffenses(
            List<Offense> offensesList, QuasaLin quasaLin, List<Officer> officers, bool domesticViolenceFlag)
        {
            if (offensesList == null) return null;
            if (offensesList.Count == 0) return null;

            var involvedOffenses = new List<QuaveVik.IQ.Api.Domain.SubEvent.Offense>();
            // A new lookup manager is created on each call, using the given quasaLin.
            var lookupManager = new LookupDataManager(quasaLin);
            var apprOfficerName = string.Empty;
            if(officers != null)
            {
                // Only the first officer of type Approving is used.
                var apprOfficer =
                    officers.Where(o => o.OfficerType == OfficerType.Approving).FirstOrDefault();
                if(apprOfficer != null)
                    apprOfficerName = $"{apprOfficer.LastName.Trim()}, {apprOfficer.FirstName.Trim()}{(" " + apprOfficer.MiddleName).TrimEnd()}";
            }

            foreach (var offense in offensesList)
            {
                var involvedOffense = new QuaveVik.IQ.Api.Domain.SubEvent.Offense();
                involvedOffense.ApprovingOfficerName = apprOfficerName;

                // Only the first bias motivation is sent; any further entries are ignored.
                if (offense.BiasMotivation.Count > 0)
                {
                    involvedOffense.BiasMotivationCode = offense.BiasMotivation[0].Code;
                    involvedOffense.BiasMotivationText = offense.BiasMotivation[0].Description;
                }

                involvedOffense.CargoTheftFlag = offense.CargoTheft;
                // The trimmed code "C" means completed; any other value, including blank, gives
                // CompletedFlag false and the text "Attempted".
                involvedOffense.CompletedCode = offense.OffenseCharge.AttemptedCompleted.Trim();
                involvedOffense.CompletedFlag = (involvedOffense.CompletedCode == "C");
                involvedOffense.CompletedText = (involvedOffense.CompletedCode == "C") ? "Completed" : "Attempted";
                involvedOffense.Degree = offense.OffenseCharge.OffenseDegreeCode;
                // The bool is sent as its string form, "True" or "False".
                involvedOffense.DomesticViolenceText = domesticViolenceFlag.ToString();
                
                // Stops at the first DrugsOrNarcotics entry. Without one, DrugUseFlag and
                // DrugUseText keep their defaults.
                foreach(var suspectUsing in offense.SuspectedOfUsing)
                {
                    if(suspectUsing == SuspectedOfUsingType.DrugsOrNarcotics)
                    {
                        involvedOffense.DrugUseFlag = true;
                        involvedOffense.DrugUseText =
                            $"Suspected of using {SuspectedOfUsingType.DrugsOrNarcotics.ToDescription()}";
                        break;
                    }
                }
                // The raw code is always copied. Only F, M, V, O and N get a text, so any other
                // code leaves FelonyorMisdemeanorText unset.
                involvedOffense.FelonyorMisdemeanorCode = offense.OffenseCharge.FelonyMisdemeanor;
                if (offense.OffenseCharge.FelonyMisdemeanor == "F")
                    involvedOffense.FelonyorMisdemeanorText = "Felony";
                if (offense.OffenseCharge.FelonyMisdemeanor == "M")
                    involvedOffense.FelonyorMisdemeanorText = "Misdemeanor";
                if (offense.OffenseCharge.FelonyMisdemeanor == "V")
                    involvedOffense.FelonyorMisdemeanorText = "Violation";
                if (offense.OffenseCharge.FelonyMisdemeanor == "O")
                    involvedOffense.FelonyorMisdemeanorText = "Ordinance";
                if (offense.OffenseCharge.FelonyMisdemeanor == "N")
                    involvedOffense.FelonyorMisdemeanorText = "Not Applicable";
                involvedOffense.UCRCode1 = offense.OffenseCharge.IbrClassificationCode;
                // The description for the IBR classification code comes from the NIBRS lookup
                // table.
                involvedOffense.UCRText1 = lookupManager.GetDescriptionFromCode(LookupTableType.NIBRS, "1100", offense.OffenseCharge.IbrClassificationCode);
                // For an expunged charge, the statute code is blanked and the text is replaced
                // with "EXPUNGED". Otherwise chapter and section are joined with a space, so
                // Chapter "12" and Section "34" give "12 34".
                if (offense.ChargeExpunged)
                {
                    involvedOffense.StatuteCode1 = string.Empty;
                    involvedOffense.StatuteText1 = "EXPUNGED";
                }
                else
                {
                    involvedOffense.StatuteCode1 = (offense.OffenseCharge.Chapter + " " + offense.OffenseCharge.Section).ToString();
                    involvedOffense.StatuteText1 = offense.OffenseCharge.Description;
                }
                // As with bias motivation, only the first method of operation is sent.
                if (offense.MethodOfOperation.Count > 0)
                {
                    involvedOffense.MethodOperation1Code = offense.MethodOfOperation[0].Code;
                    involvedOffense.MethodOperation1Text = offense.MethodOfOperation[0].Description;
                }
                involvedOffenses.Add(involvedOffense);
            }

            if (involvedOffenses.Count <= 0) return null;
            return involvedOffenses;
        }

        #endregion
    }
}
