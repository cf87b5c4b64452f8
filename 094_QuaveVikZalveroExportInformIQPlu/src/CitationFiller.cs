/*
 * Builds an IQ citation record from a citation export report. GetIQCitation casts the generic case
 * data, reads three codes from the plugin settings, and fills the top-level fields itself. It
 * hands charges, locations, people, vehicles and narratives to the private helpers. Each helper
 * returns null rather than an empty collection when its input is null or empty or nothing comes
 * out of it. The reporting officer is looked up once and passed into GetCharges, so every charge
 * carries the same officer id and name as the citation.
 */
#nullable enable

using System.Collections.Generic;
using System.Linq;
using QuaveVik.IQ.Api.Domain.Enums;
using QuaveVik.IQ.Api.Domain.Event;
using QuaveVik.IQ.Api.Domain.SubEvent;
using QuaveVik.IQ.Common.Core;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.DataObjects;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Rms.Citation;
using Location = QuaveVik.IQ.Api.Domain.SubEvent.Location;
using Narrative = QuaveVik.IQ.Api.Domain.SubEvent.Narrative;
using Person = QuaveVik.IQ.Api.Domain.SubEvent.Person;
using Vehicle = QuaveVik.Zalvero.DataObjects.Vehicle;
using Offense = QuaveVik.Zalvero.DataObjects.Offense;

namespace QuaveVik.Zalvero.Export.InformIQ.Plugin
{
    public static class CitationFiller
    {
        /// <summary>
        /// The caller must pass a CitationExportReport, or the cast below throws
        /// InvalidCastException. The shown body either returns a newly built Citation or lets the
        /// exception propagate, because the catch block only rethrows.
        /// </summary>
        public static Citation? GetIQCitation(object genericCaseData, QuasaLin quasaLin, ExportServicePluginSettings pluginSettings)
        {
            try
            {
                // These three dictionary settings are read on every call. The agency and
                // contributor codes build the event key. The master group and contributor codes go
                // to GetInvolvedPeople for each person's master name lookup.
                var agencyCode = pluginSettings.GetDictionarySetting<string>("IQAgencyCode");
                var ContributorCode = pluginSettings.GetDictionarySetting<string>("IQContributorCode");
                var masterGroupCode = pluginSettings.GetDictionarySetting<string>("IQMasterGroupCode");

                var genCaseData = (CitationExportReport)genericCaseData;
                // Takes the first officer whose type is Reporting. If there is none, the result is
                // null, and OfficerId and OfficerName are left null both here and on every charge
                // from GetCharges.
                var reportingOfficer = genCaseData.CitationReport.Officers.Where(o => o.OfficerType == Common.Enumerations.OfficerType.Reporting).FirstOrDefault();

                // The attachments are keyed on the report's own case number with case type
                // Citation, while the citation number and event key use the export's CaseNumber.
                // DrugUseFlag is true as soon as the drug property list has any entry.
                // NumberCharges counts all offenses, matching the one charge per offense that
                // GetCharges builds.
                var iqCitation = new Citation
                {
                    Accident = genCaseData.CitationReport.AccidentInvolved,
                    AccidentReportNumber = genCaseData.CitationReport.ReferencedAccidentNumber.GetStringOrNull(),
                    Attachments = CommonFiller.GetAttachments(genCaseData.CitationReport.CaseNumber, Common.Enumerations.CaseType.Citation, quasaLin, genCaseData.CitationReport.AttachmentList),
                    CitationCharges = GetCharges(genCaseData.CitationReport.Offenses, reportingOfficer, genCaseData.CitationReport.ReportedSpeed, genCaseData.CitationReport.SpeedLimit),
                    CitationNumber = genCaseData.CaseNumber.GetStringOrNull(),
                    DrugUseFlag = genCaseData.CitationReport.DrugPropertyList.Any(),
                    EventKey = CommonFiller.GetEventKey(agencyCode, ContributorCode, genCaseData.CaseNumber),
                    InvolvedLocations = GetInvolvedLocations(genCaseData.CitationReport.Offenses),
                    InvolvedPeople = GetInvolvedPeople(genCaseData.CitationReport.InvolvedEntities, quasaLin, masterGroupCode, ContributorCode),
                    InvolvedVehiclesWithDefects = GetInvolvedVehicles(genCaseData.CitationReport.VehiclePropertyList),
                    Narratives = GetNarratives(genCaseData.CitationReport.Narratives),
                    NumberCharges = genCaseData.CitationReport.Offenses.Count,
                    OfficerId = reportingOfficer?.OfficerId,
                    OfficerName = reportingOfficer is null ? null : StringHelper.GetPersonFullNameString(reportingOfficer.LastName, reportingOfficer.FirstName, reportingOfficer.MiddleName, reportingOfficer.NameSuffix),
                };

                // OffenseDate is set only when a violation date string is present. DayOfWeek is
                // then the enum name of the converted date's weekday, such as "Friday". If the
                // conversion gives no value, DayOfWeek stays unset.
                if (!string.IsNullOrWhiteSpace(genCaseData.CitationReport.ViolationDate))
                {
                    iqCitation.OffenseDate = genCaseData.CitationReport.ViolationDate.ConvertZalveroSqlDateTime(genCaseData.CitationReport.ViolationTime);
                    if (iqCitation.OffenseDate.HasValue)
                    {
                        iqCitation.DayOfWeek = iqCitation.OffenseDate.Value.DayOfWeek.ToString();
                    }
                }

                // Picks the court date from the first offense that has a docket and whose
                // appearance date converts to a value. Offenses without a docket are skipped. A
                // conversion with no value still overwrites CourtDate, but the loop keeps going.
                // For dockets ordered none, blank date, valid date, the third one's date is kept.
                foreach (var offense in genCaseData.CitationReport.Offenses)
                {
                    var docket = offense.Docket;
                    if (docket is null)
                    {
                        continue;
                    }

                    iqCitation.CourtDate = docket.CourtAppearDate.ConvertZalveroSqlDateTime(docket.CourtAppearTime);

                    if (iqCitation.CourtDate.HasValue)
                    {
                        break;
                    }
                }

                var CitationType = genCaseData.CitationReport.CitationType;
                if (!(CitationType is null))
                {
                    // The code and the text both come from the same citation type lookup, so both
                    // stay unset when the report has no citation type.
                    iqCitation.CitationTypeCode = CitationType.Code.GetStringOrNull();
                    iqCitation.CitationTypeText = CitationType.Description.GetStringOrNull();
                }

                if (genCaseData.CitationReport.Offenses.Count > 0)
                {
                    // Only the first offense's location supplies the lane count. A count of zero
                    // or less becomes null rather than "0".
                    var location = genCaseData.CitationReport.Offenses[0].OffenseLocation;
                    if (!(location is null))
                    {
                        iqCitation.NumberLanes = location.NumberOfLanes > 0 ? location.NumberOfLanes.ToString() : null;
                    }
                }

                var RoadConditions = genCaseData.CitationReport.RoadConditions;
                if (!(RoadConditions is null))
                {
                    iqCitation.RoadCondition = RoadConditions.Description.GetStringOrNull();
                }

                // Both values start at 0, so the excess and Speeding fields below are set only
                // when both reported values are positive. For example, 72 in a 55 zone gives Speed
                // "72", SpeedLimit "55", SpeedExcessAmount "17" and Speeding true. 50 in a 55 zone
                // gives SpeedExcessAmount "-5" and Speeding false.
                var speed = 0;
                var speedLimit = 0;

                if (genCaseData.CitationReport.ReportedSpeed > 0)
                {
                    speed = genCaseData.CitationReport.ReportedSpeed;
                    iqCitation.Speed = speed.ToString();
                }

                if (genCaseData.CitationReport.SpeedLimit > 0)
                {
                    speedLimit = genCaseData.CitationReport.SpeedLimit;
                    iqCitation.SpeedLimit = speedLimit.ToString();
                }

                if ((speed > 0) && (speedLimit > 0))
                {
                    iqCitation.SpeedExcessAmount = (speed - speedLimit).ToString();
                    iqCitation.Speeding = speed > speedLimit;
                }

                var TrafficConditions = genCaseData.CitationReport.TrafficConditions;
                if (!(TrafficConditions is null))
                {
                    iqCitation.Traffic = TrafficConditions.Description.GetStringOrNull();
                }

                var WeatherVisibility = genCaseData.CitationReport.WeatherVisibility;
                if (!(WeatherVisibility is null))
                {
                    iqCitation.WeatherCode = WeatherVisibility.Code.GetStringOrNull();
                }

                // Becomes true if any involved person's CDL value is exactly "Y", with case
                // mattering. Entities without person information are filtered out first.
                var QualifyingOffense = false;

                foreach (var iEntity in genCaseData.CitationReport.InvolvedEntities.Where(ie => ie.PersonInformation != null))
                {
                    if (iEntity.PersonInformation.CDL == "Y")
                    {
                        QualifyingOffense = true;
                    }
                }

                // The flag is stored as bool.ToString, so the field holds "True" or "False", not
                // "Y" or "N".
                iqCitation.CommercialDriversLicense = QualifyingOffense.ToString();

                return iqCitation;
            }
            catch (System.Exception)
            {
                // A bare throw rethrows the original exception with its stack trace intact, so
                // callers see the same failure as without the try block.
                throw;
            }
        }

        // *******************************************************************
        // Helper method for building the refined charge data for the citation
        // export task.
        // *******************************************************************
        private static ICollection<CitationCharge>? GetCharges(List<Offense> caseOffenses, Officer? reportingOfficer, int speed, int speedLimit)
        {
            // A null or empty offense list yields null for the charge collection, not an empty
            // list.
            if (caseOffenses is null)
            {
                return null;
            }

            if (caseOffenses.Count == 0)
            {
                return null;
            }

            ICollection<CitationCharge> citationListToReturn = new List<CitationCharge>();

            foreach (var offense in caseOffenses)
            {
                // Each offense becomes exactly one charge with ChargeCount fixed at 1. These reads
                // assume every offense has its OffenseCharge, a Docket with a Disposition and a
                // Court address, and an OffenseLocation. For an expunged charge, StatuteCode is
                // null and StatuteDescription is the literal "EXPUNGED", while ChargeDescription
                // still holds the charge description. Otherwise StatuteCode is the chapter and
                // section joined by a space and trimmed. For example, chapter "316" with an empty
                // section gives "316".
                var citation = new CitationCharge
                {
                    ChargeCount = 1,
                    ChargeDescription = offense.OffenseCharge.Description.GetStringOrNull(),
                    ChargeTypeCode = offense.OffenseCharge.CourtComplainCode.GetStringOrNull(),
                    CourtActionDispositionCode = offense.Docket.Disposition.Code.GetStringOrNull(),
                    CourtCity = offense.Docket.Court.Address.City.GetStringOrNull(),
                    CourtName = offense.Docket.Court.OrganizationName.GetStringOrNull(),
                    FelonyorMisdemeanorCode = offense.OffenseCharge.FelonyMisdemeanor.GetStringOrNull(),
                    OfficerIdentification = reportingOfficer?.OfficerId,
                    OfficerName = reportingOfficer is null ? null : StringHelper.GetPersonFullNameString(reportingOfficer.LastName, reportingOfficer.FirstName, reportingOfficer.MiddleName, reportingOfficer.NameSuffix),
                    SchoolZone = offense.OffenseLocation.SchoolZone,
                    SentenceDescription = offense.Docket.Sentence.GetStringOrNull(),
                    StatuteCode = offense.ChargeExpunged ? null : string.Format("{0} {1}", offense.OffenseCharge.Chapter, offense.OffenseCharge.Section).Trim().GetStringOrNull(),
                    StatuteDescription = offense.ChargeExpunged ? "EXPUNGED" : offense.OffenseCharge.Description.GetStringOrNull(),
                    UCRCode1 = offense.OffenseCharge.IbrClassificationCode.GetStringOrNull(),
                };

                if (!string.IsNullOrWhiteSpace(offense.OccurrenceDate))
                {
                    citation.OffenseDate = offense.OccurrenceDate.ConvertZalveroSqlDateTime(offense.OccurrenceTime);
                }

                // The fine string is parsed with the current culture. A null, blank or unparsable
                // value leaves FineAmount unset instead of failing the export.
                if (decimal.TryParse(offense.OffenseCharge.Fine, out decimal converted))
                {
                    citation.FineAmount = converted;
                }

                // The court and disposition dates are converted only when their date strings are
                // non-blank, so a missing date leaves the charge field unset.
                if (!string.IsNullOrWhiteSpace(offense.Docket.CourtAppearDate))
                {
                    citation.CourtDate = offense.Docket.CourtAppearDate.ConvertZalveroSqlDateTime(offense.Docket.CourtAppearTime);
                }

                if (!string.IsNullOrWhiteSpace(offense.Docket.DispositionDate))
                {
                    citation.DispositionDate = offense.Docket.DispositionDate.ConvertZalveroSqlDateTime(offense.Docket.DispositionTime);
                }

                // The speed and limit come from the report, not the offense, so every charge
                // repeats the same values. MilesPerHour keeps the number and Speed keeps its text
                // form, and both are set only for a positive speed.
                if (speed > 0)
                {
                    citation.MilesPerHour = speed;
                    citation.Speed = speed.ToString();
                }

                if (speedLimit > 0)
                {
                    citation.SpeedLimit = speedLimit.ToString();
                }

                // Speeding is decided only when both values are known, with the same rule as the
                // citation level. The excess amount is not set on charges.
                if ((speed > 0) && (speedLimit > 0))
                {
                    citation.Speeding = speed > speedLimit;
                }

                // Add this citation to the return values.
                citationListToReturn.Add(citation);
            }

            if (citationListToReturn.Count > 0)
            {
                return citationListToReturn;
            }

            return null;
        }

        // *******************************************************************
        // Helper method for building the involved locations for the citation
        // export task.
        // *******************************************************************
        private static ICollection<Location>? GetInvolvedLocations(List<Offense> caseOffenses)
        {
            // A null or empty offense list yields null.
            if (caseOffenses is null)
            {
                return null;
            }
            if (caseOffenses.Count == 0)
            {
                return null;
            }

            ICollection<Location> locationsToReturn = new List<Location>();

            foreach (var offense in caseOffenses)
            {
                // Each offense's location is converted with the Citation involvement type. Null
                // conversions are dropped, so the result can be shorter than the offense list, or
                // null if every offense was dropped.
                var involvedLocation = offense.OffenseLocation.GetInvolvedLocation(EnumInvolvedLocation.Citation);

                if (!(involvedLocation is null))
                {
                    locationsToReturn.Add(involvedLocation);
                }
            }

            if (locationsToReturn.Count > 0)
            {
                return locationsToReturn;
            }

            return null;
        }

        // *******************************************************************
        // Helper method for building the involved people for the citation
        // export task.
        // *******************************************************************
        private static ICollection<Person>? GetInvolvedPeople(List<InvolvedEntity> involvedList, QuasaLin quasaLin, string? masterGroupCode, string? contributorCode)
        {
            // A null or empty entity list yields null. Entities without person information, such
            // as non-person entries, are skipped below.
            if (involvedList is null)
            {
                return null;
            }

            if (involvedList.Count == 0)
            {
                return null;
            }

            ICollection<Person> involvedToReturn = new List<Person>();

            foreach (var involved in involvedList)
            {
                if (!(involved.PersonInformation is null))
                {
                    EnumInvolvedPerson involvedPerson = (EnumInvolvedPerson)(-1); // IQ default value (-1)
                    // translate the ZALVERO involvement types into their IQ partners
                    switch (involved.PersonInformation.InvolvementType.Code)
                    {
                        // Only the involvement codes "O" and "W" map to IQ roles. Every other
                        // code, including a differently cased "o", keeps the default value set
                        // just above.
                        case "O":
                            involvedPerson = EnumInvolvedPerson.Owner;
                            break;
                        case "W":
                            involvedPerson = EnumInvolvedPerson.Witness;
                            break;
                    }

                    // The conversion gets the Citation event type plus the settings codes passed
                    // down from GetIQCitation. A null result drops that person.
                    var iqinvolved = involved.PersonInformation.GetInvolvedPerson(EnumEventType.Citation, quasaLin, masterGroupCode, contributorCode, involvedPerson);

                    if (!(iqinvolved is null))
                    {
                        // Setting the master name reference event type
                        if (!(iqinvolved.MasterNameReference is null))
                        {
                            // The master name reference event type is set to Citation explicitly
                            // after conversion, whatever the conversion put there.
                            iqinvolved.MasterNameReference.EventType = EnumEventType.Citation;
                        }

                        involvedToReturn.Add(iqinvolved);
                    }
                }
            }

            if (involvedToReturn.Count > 0)
            {
                return involvedToReturn;
            }

            return null;
        }

        // *******************************************************************
        // Helper method for building the involved vehicles for the citation
        // export task.
        // *******************************************************************
        private static ICollection<VehicleWithDefects>? GetInvolvedVehicles(List<Vehicle> caseVehicles)
        {
            // A null or empty vehicle list yields null. Otherwise every vehicle is converted and
            // added, with nothing filtered out.
            if (caseVehicles is null)
            {
                return null;
            }

            if (caseVehicles.Count == 0)
            {
                return null;
            }

            ICollection<VehicleWithDefects> involvedToReturn = new List<VehicleWithDefects>();

            foreach (var vehicle in caseVehicles)
            {
                // Every vehicle is marked as Driven, whatever its role in the report. The scalar
                // fields are copied through GetStringOrNull.
                var iqVehicle = new VehicleWithDefects
                {
                    Commercial = vehicle.CommercialVehicle,
                    HazardousMaterials = vehicle.HazardousMaterials,
                    InvolvedDiscriminator = EnumInvolvedVehicle.Driven,
                    ModelText = vehicle.Model.GetStringOrNull(),
                    ModelYear = vehicle.Year.GetStringOrNull(),
                    PlateNumber = vehicle.RegNum.GetStringOrNull(),
                    PlateState = vehicle.RegState.GetStringOrNull(),
                    VehicleIdentificationNumberVIN = vehicle.VIN.GetStringOrNull()
                };

                // Each code and text pair is filled only when its lookup object exists, so a
                // missing color, make, plate type or style leaves both fields of that pair unset.
                if (!(vehicle.Color1 is null))
                {
                    iqVehicle.ColorOverallCode = vehicle.Color1.Code.GetStringOrNull();
                    iqVehicle.ColorOverallText = vehicle.Color1.Description.GetStringOrNull();
                }

                if (!(vehicle.Make is null))
                {
                    iqVehicle.MakeBrandCode = vehicle.Make.Code.GetStringOrNull();
                    iqVehicle.MakeBrandText = vehicle.Make.Description.GetStringOrNull();
                }

                if (!(vehicle.PlateType is null))
                {
                    iqVehicle.PlateTypeCode = vehicle.PlateType.Code.GetStringOrNull();
                    iqVehicle.PlateTypeText = vehicle.PlateType.Description.GetStringOrNull();
                }

                if (!(vehicle.Style is null))
                {
                    iqVehicle.StyleCode = vehicle.Style.Code.GetStringOrNull();
                    iqVehicle.StyleText = vehicle.Style.Description.GetStringOrNull();
                }

                involvedToReturn.Add(iqVehicle);
            }

            if (involvedToReturn.Count > 0)
            {
                return involvedToReturn;
            }

            return null;
        }

        // *******************************************************************
        // Helper method for building the narratives for the citation
        // export task.
        // *******************************************************************
        private static ICollection<Narrative>? GetNarratives(List<DataObjects.Narrative> caseNarratives)
        {
            // A null or empty narrative list yields null without calling the converter.
            if (caseNarratives is null)
            {
                return null;
            }

            if (caseNarratives.Count == 0)
            {
                return null;
            }

            // The conversion itself is done by GetInvolvedNarratives. An empty result is turned
            // into null below, so callers see the same null-for-nothing rule as the other helpers.
            ICollection<Narrative> narrativesToReturn = caseNarratives.GetInvolvedNarratives();

            if (narrativesToReturn.Count > 0)
            {
                return narrativesToReturn;
            }

            return null;
        }
    }
}
