/*
 * Builds an IQ Arrest event from an arrest export report. GetIQArrest reads three agency codes
 * from the plugin settings and casts the case data. It fills the Arrest in one object initializer
 * whose collections come from the private helpers, and each helper hands the per-item conversion
 * to CommonFiller. It then sets dates only where their source strings are present, and sets
 * officer names and IDs by officer type. Every helper returns null instead of an empty collection,
 * and no fields or shared state exist between calls.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Rms;
using QuaveVik.Zalvero.Rms.Arrest;
using QuaveVik.Zalvero.DataObjects;
using QuaveVik.IQ.Api.Domain.Event;
using QuaveVik.IQ.Api.Domain.Enums;
using QuaveVik.IQ.Api.Domain.SubEvent;
using QuaveVik.IQ.Common.Core;
using Person = QuaveVik.IQ.Api.Domain.SubEvent.Person;
using Vehicle = QuaveVik.IQ.Api.Domain.SubEvent.Vehicle;
using Narrative = QuaveVik.IQ.Api.Domain.SubEvent.Narrative;
using Location = QuaveVik.IQ.Api.Domain.SubEvent.Location;
using Charge = QuaveVik.IQ.Api.Domain.SubEvent.Charge;
using Offense = QuaveVik.Zalvero.DataObjects.Offense;
using Property = QuaveVik.IQ.Api.Domain.SubEvent.Property;

namespace QuaveVik.Zalvero.Export.InformIQ.Plugin
{
	public static class ArrestFiller
	{
		/// <summary>
		/// The settings must hold the three dictionary keys, and genericCaseData must be an
		/// ArrestExportReport. A different type makes the cast throw InvalidCastException. A null
		/// value gets past the cast but fails on the first member access inside the initializer.
		/// </summary>
		public static Arrest GetIQArrest(object genericCaseData, QuasaLin quasaLin, ExportServicePluginSettings pluginSettings)
		{
			try {
				// The agency and contributor codes together form the EventKey. The master group
				// and contributor codes are passed down to each person conversion.
				string iqAgencyCode = pluginSettings.GetDictionarySetting<string>("IQAgencyCode");
				string iqContributorCode = pluginSettings.GetDictionarySetting<string>("IQContributorCode");
				string iqMasterGroupCode = pluginSettings.GetDictionarySetting<string>("IQMasterGroupCode");

				ArrestExportReport arrestData = (ArrestExportReport)genericCaseData;

				// ArrestTypeText turns the stored type code into its abbreviated description
				// through the ArrestType enumeration attributes. The Search, TransferFacility,
				// ReleaseAgency and ArrestReport collections are read directly here, so they are
				// expected to be populated.
				Arrest arrestObj = new Arrest {
					//--------------------------- Arrest -----------------------------------
					AgencyJurisdictionID = arrestData.AgencyORI,
					AgencyJurisdictionName = arrestData.AgencyName,
					ArrestingAgencyJurisdictionIdentification = arrestData.AgencyORI,
					ArrestingAgencyJusrisdictionName = arrestData.AgencyName,
					ArrestTransactionNumber = arrestData.ArrestReport.CaseNumber,
					ArrestTypeCode = arrestData.ArrestReport.ArrestType,
					ArrestTypeText = EnumExtensions.GetValue<ArrestType>(PerformEnumerationAttributeField.Code, arrestData.ArrestReport.ArrestType).GetAttribute<ArrestType>(PerformEnumerationAttributeField.AbbreviatedDescription),

					Attachments = CommonFiller.GetAttachments(arrestData.ArrestReport.CaseNumber, CaseType.Arrest, quasaLin, arrestData.ArrestReport.AttachmentList),
					CaseNumber = arrestData.CaseNumber,
					Charges = GetArrestCharges(arrestData.ArrestReport.Offenses, arrestData.ArrestReport.StatusCode),
					EventKey = CommonFiller.GetEventKey(iqAgencyCode, iqContributorCode, arrestData.ArrestReport.CaseNumber),
					HoldingOfficerOrFacility = CommonFiller.GetStringOrNull(arrestData.ArrestReport.Search.TransferFacility.Description),
					InvolvedLocations = GetArrestLocation(arrestData.ArrestReport.Offenses, arrestData.ArrestReport.ArrestType == "O" ? EnumInvolvedLocation.Occurance : EnumInvolvedLocation.Arrest),
					InvolvedPeople = GetArrestInvolvedPeople(arrestData.ArrestReport.Offenders, arrestData.ArrestReport.Victims, arrestData.ArrestReport.InvolvedEntities, quasaLin, iqMasterGroupCode, iqContributorCode),
					InvolvedProperty = GetArrestInvolvedProperty(arrestData.ArrestReport.DrugPropertyList,
						arrestData.ArrestReport.OtherPropertyList),
					InvolvedVehicles = GetArrestInvolvedVehicles(arrestData.ArrestReport.VehiclePropertyList),
					Narratives = GetArrestNarratives(arrestData.ArrestReport.Narratives),
					ReleasedToAgency = CommonFiller.GetStringOrNull(arrestData.ArrestReport.Search.ReleaseAgency.Description)
				};
				
				// Each optional date is converted only when its date string is not blank, and its
				// time string is passed along with it. If the date is blank, the matching Arrest
				// property keeps its default value.
				if (!string.IsNullOrWhiteSpace(arrestData.ArrestReport.ArrestDate)) {
					arrestObj.DateArrest = DateTimeHelper.ConvertZalveroSqlDateTime(arrestData.ArrestReport.ArrestDate, arrestData.ArrestReport.ArrestTime);
				}

				if (!string.IsNullOrWhiteSpace(arrestData.ArrestReport.Search.CellDate)) {
					arrestObj.DateTimeAdmission = DateTimeHelper.ConvertZalveroSqlDateTime(arrestData.ArrestReport.Search.CellDate, arrestData.ArrestReport.Search.CellTime);
				}

				if (!string.IsNullOrWhiteSpace(arrestData.ArrestReport.Booking.BookedDate)) {
					arrestObj.DateBooked = DateTimeHelper.ConvertZalveroSqlDateTime(arrestData.ArrestReport.Booking.BookedDate, arrestData.ArrestReport.Booking.BookedTime);
				}

				// The court date comes only from the first offense's docket, so dockets on later
				// offenses are never consulted. Unlike the other dates, the docket date string
				// goes to the converter without a blank check.
				if (arrestData.ArrestReport.Offenses.Count > 0) {
					arrestObj.DateCourt = DateTimeHelper.ConvertZalveroSqlDateTime(arrestData.ArrestReport.Offenses[0].Docket.CourtAppearDate, arrestData.ArrestReport.Offenses[0].Docket.CourtAppearTime);
				}

				if (!string.IsNullOrWhiteSpace(arrestData.ArrestReport.Search.ReleaseDate)) {
					arrestObj.DateReleased = DateTimeHelper.ConvertZalveroSqlDateTime(arrestData.ArrestReport.Search.ReleaseDate, arrestData.ArrestReport.Search.ReleaseTime);
				}

				// Officers are applied in list order, so a later officer of the same type
				// overwrites an earlier one. For example, with two Assisting officers,
				// OfficerName2 ends up holding the second one's name. Arresting officers and any
				// type not listed here change nothing.
				foreach (Officer xOfficer in arrestData.ArrestReport.Officers) {
					switch (xOfficer.OfficerType) {
						case OfficerType.Reporting:
							arrestObj.ReportingOfficerName = StringHelper.GetPersonFullNameString(xOfficer.LastName, xOfficer.FirstName, xOfficer.MiddleName, xOfficer.NameSuffix);
							arrestObj.ReportingOfficerIdentification = xOfficer.OfficerId;
							// A Reporting officer's name is stored twice, as ReportingOfficerName
							// and again as the general OfficerName.
							arrestObj.OfficerName = StringHelper.GetPersonFullNameString(xOfficer.LastName, xOfficer.FirstName, xOfficer.MiddleName, xOfficer.NameSuffix);
							break;
						case OfficerType.Assisting:
							arrestObj.OfficerName2 = StringHelper.GetPersonFullNameString(xOfficer.LastName, xOfficer.FirstName, xOfficer.MiddleName, xOfficer.NameSuffix);
							break;
						case OfficerType.Booking:
							arrestObj.BookingOfficerName = StringHelper.GetPersonFullNameString(xOfficer.LastName, xOfficer.FirstName, xOfficer.MiddleName, xOfficer.NameSuffix);
							arrestObj.BookingOfficerIdentification = xOfficer.OfficerId;
							break;
						case OfficerType.Approving:
							arrestObj.ApprovingOfficerName = StringHelper.GetPersonFullNameString(xOfficer.LastName, xOfficer.FirstName, xOfficer.MiddleName, xOfficer.NameSuffix);
							arrestObj.ApprovingOfficerIdentification = xOfficer.OfficerId;
							break;
						case OfficerType.Releasing:
							arrestObj.ReleasingOfficerName = StringHelper.GetPersonFullNameString(xOfficer.LastName, xOfficer.FirstName, xOfficer.MiddleName, xOfficer.NameSuffix);
							arrestObj.ReleasingOfficerIdentification = xOfficer.OfficerId;
							break;
						case OfficerType.Arresting:
							break;
					}
				}
				return arrestObj;
			}
			catch (Exception) {
				// The bare throw rethrows the same exception with its original stack trace, so
				// callers see exactly what they would see without the try block.
				throw;
			}
		}

		/// <summary>
		/// Returns null for a null or empty offense list, and also when CommonFiller produces no
		/// charges. The arrest status code is passed through so the shared charge builder can use
		/// it.
		/// </summary>
		private static ICollection<Charge> GetArrestCharges(List<Offense> offenseList, string arrestStatus)
		{
			if (offenseList == null) { return null; }
			if (offenseList.Count == 0) { return null; }
			ICollection<Charge> lstCharge = CommonFiller.GetInvolvedCharges(offenseList, arrestStatus);
			// Reading Count here assumes GetInvolvedCharges never returns null.
			if (lstCharge.Count > 0) { return lstCharge; }
			return null;
		}

		/// <summary>
		/// The discriminator is chosen by the caller: arrest type "O" maps to Occurance, and every
		/// other type maps to Arrest.
		/// </summary>
		private static ICollection<Location> GetArrestLocation(List<Offense> offenses, EnumInvolvedLocation involvedDescriminator)
		{
			if (offenses == null) { return null; }
			if (offenses.Count == 0) { return null; }

			ICollection<Location> lstLocation = new List<Location>();
			// At most one location is produced. The loop stops at the first offense whose location
			// converts to a non-null value. For example, if the first offense's location yields
			// null and the second yields a location, the result holds only the second offense's
			// location.
			foreach (Offense xOffense in offenses) {
				Location locationObj = CommonFiller.GetInvolvedLocation(xOffense.OffenseLocation, involvedDescriminator);

				if (locationObj != null) {
					lstLocation.Add(locationObj);
					break;
				}
			}
			if (lstLocation.Count > 0) { return lstLocation; }
			return null;
		}

		private static ICollection<Person> GetArrestInvolvedPeople(List<Offender> offenderList, List<InvolvedEntity> victimList, List<InvolvedEntity> involvedList,
			QuasaLin quasaLin, string masterGroupCode, string contributorCode)
		{
			// Null is returned only when all three lists are null. Any list that is missing is
			// then replaced with an empty one, so the count check and loops below can treat all
			// three the same way.
			if (offenderList == null && victimList == null && involvedList == null) { return null; }
			offenderList = offenderList ?? new List<Offender>();
			victimList = victimList ?? new List<InvolvedEntity>();
			involvedList = involvedList ?? new List<InvolvedEntity>();
			if (offenderList.Count == 0 && victimList.Count == 0 && involvedList.Count == 0) { return null; }
			
			ICollection<Person> lstPerson = new List<Person>();
			// People are added in a fixed order: offenders, then victims, then other involved
			// entities. Null offender entries are skipped, and each offender is converted with the
			// Offender role.
			foreach (Offender xOffender in offenderList) {
				if (xOffender != null) {
					Person personObj = CommonFiller.GetInvolvedPerson(xOffender, EnumEventType.Arrest, quasaLin, masterGroupCode, contributorCode, EnumInvolvedPerson.Offender);
					lstPerson.Add(personObj);
				}
			}

			// Victims and other involved entities go through the overload that takes no role
			// argument. An entity without PersonInformation is skipped.
			foreach (InvolvedEntity xInvolvedEntity in victimList) {
				if (xInvolvedEntity.PersonInformation != null) {
					Person personObj = CommonFiller.GetInvolvedPerson(xInvolvedEntity.PersonInformation, EnumEventType.Arrest, quasaLin, masterGroupCode, contributorCode);
					lstPerson.Add(personObj);
				}
			}

			foreach (InvolvedEntity xInvolvedEntity in involvedList) {
				if (xInvolvedEntity.PersonInformation != null) {
					Person personObj = CommonFiller.GetInvolvedPerson(xInvolvedEntity.PersonInformation, EnumEventType.Arrest, quasaLin, masterGroupCode, contributorCode);
					lstPerson.Add(personObj);
				}
			}
				if (lstPerson.Count > 0) { return lstPerson; }
			return null;
		}

		private static ICollection<Property> GetArrestInvolvedProperty(List<PropertyDrug> drugList, List<PropertyOther> otherList)
		{
			// Drug items are added before other property items. A null list entry, or one that
			// CommonFiller converts to null, is skipped.
			if (drugList == null && otherList == null) { return null; }
			drugList = drugList ?? new List<PropertyDrug>();
			otherList = otherList ?? new List<PropertyOther>();
			if (drugList.Count == 0 && otherList.Count == 0) { return null; }
			
			ICollection<Property> lstProperty = new List<Property>();
			foreach (PropertyDrug xPropertyDrug in drugList) {
				if (xPropertyDrug != null) {
					Property propertyObj = CommonFiller.GetInvolvedProperty(xPropertyDrug);
					if (propertyObj != null) {
						// The discriminator is set here, after conversion, so it overrides
						// whatever GetInvolvedProperty assigned. Drug items are tagged Drug, and
						// all other property is tagged All.
						propertyObj.InvolvedDiscriminator = EnumInvolvedProperty.Drug;
						lstProperty.Add(propertyObj);
					}
				}
			}

			foreach (PropertyOther xPropertyOther in otherList) {
				if (xPropertyOther != null) {
					Property propertyObj = CommonFiller.GetInvolvedProperty(xPropertyOther);
					if (propertyObj != null) {
						propertyObj.InvolvedDiscriminator = EnumInvolvedProperty.All;
						lstProperty.Add(propertyObj);
					}
				}
			}
			if (lstProperty.Count > 0) { return lstProperty; }
			return null;
		}

		/// <summary>
		/// Null list entries are skipped, as are vehicles that CommonFiller converts to null. If
		/// every entry is skipped, the method returns null rather than an empty list.
		/// </summary>
		private static ICollection<Vehicle> GetArrestInvolvedVehicles(List<QuaveVik.Zalvero.DataObjects.Vehicle> vehicleList)
		{
			if (vehicleList == null) { return null; }
			if (vehicleList.Count == 0) { return null; }

			ICollection<Vehicle> lstVehicle = new List<Vehicle>();
			foreach (QuaveVik.Zalvero.DataObjects.Vehicle xVehicle in vehicleList) {
				if (xVehicle != null) {
					Vehicle vehicleObj = CommonFiller.GetInvolvedVehicle(xVehicle);
					if (vehicleObj != null) {
						lstVehicle.Add(vehicleObj);
					}
				}
			}
			if (lstVehicle.Count > 0) { return lstVehicle; }
			return null;
		}

		/// <summary>
		/// Conversion is left entirely to CommonFiller.GetInvolvedNarratives, whose result must not
		/// be null because its Count is read. An empty result becomes null, matching the other
		/// helpers.
		/// </summary>
		private static ICollection<Narrative> GetArrestNarratives(List<QuaveVik.Zalvero.DataObjects.Narrative> narrativeList)
		{
			if (narrativeList == null) { return null; }
			if (narrativeList.Count == 0) { return null; }
			ICollection<Narrative> lstNarrative = CommonFiller.GetInvolvedNarratives(narrativeList);
			if (lstNarrative.Count > 0) { return lstNarrative; }
			return null;
		}
	}
}
