/*
 * Turns a warrant export report into an IQ warrant object for the InformIQ export plugin.
 * GetIQWarrant reads the agency, contributor and master group codes from the plugin settings and
 * casts the generic case data to a WarrantExportReport. It then fills the warrant's fields
 * directly or through CommonFiller helpers. Three private helpers build the involved people,
 * vehicles and narratives, and each gives null rather than an empty collection when it produces
 * nothing. The status code sets Active, ArrestFlag and DateServed, the complaint type sets the
 * warrant type text, and the first approving officer supplies the issuer and officer name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.DataObjects;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Rms.Warrant;
using QuaveVik.Zalvero.Xslt;
using QuaveVik.IQ.Api.Domain.Enums;
using QuaveVik.IQ.Common.Core;
using datobjects = QuaveVik.Zalvero.DataObjects;
using DomObj = QuaveVik.IQ.Api.Domain.Event;
using InvolvedPerson = QuaveVik.IQ.Api.Domain.SubEvent.Person;
using InvolvedVehicle = QuaveVik.IQ.Api.Domain.SubEvent.Vehicle;
using InvolvedNarrative = QuaveVik.IQ.Api.Domain.SubEvent.Narrative;

namespace QuaveVik.Zalvero.Export.InformIQ.Plugin
{
	public static class WarrantFiller
	{
		#region Methods



		public static DomObj.Warrant GetIQWarrant(object genericCaseData, QuasaLin quasaLin, ExportServicePluginSettings pluginSettings)
		{
			try
			{
				var iqAgencyCode = pluginSettings.GetDictionarySetting<string>("IQAgencyCode");
				var iqContributorCode = pluginSettings.GetDictionarySetting<string>("IQContributorCode");
				var iqMasterGroupCode = pluginSettings.GetDictionarySetting<string>("IQMasterGroupCode");

				// The cast throws InvalidCastException if genericCaseData is not a
				// WarrantExportReport, and the catch below rethrows it unchanged.
				var warrantData = (WarrantExportReport)genericCaseData;
				// StatusCode is trimmed before each comparison, so "O " still counts as active.
				// ArrestFlag holds the text "true" or "false" in lower case rather than a bool.
				// EventKey uses the report's outer CaseNumber, while WarrantNumber and the
				// attachments use WarrantReport.CaseNumber.
				var iqWarrant = new DomObj.Warrant
				{
					Active = (warrantData.WarrantReport.StatusCode.Trim() == "O"),
					AgencyJurisdictionID = warrantData.AgencyORI,
					AgencyJurisdictionName = warrantData.AgencyName,
					ArrestFlag = (warrantData.WarrantReport.StatusCode.Trim() == "A").ToString().ToLower(),
					AssociatedCaseNumber = CommonFiller.GetStringOrNull(warrantData.WarrantReport.CaseNumber),
					AssociatedNumber1 = CommonFiller.GetStringOrNull(warrantData.WarrantReport.SuspectSequenceNumber),
					Attachments = CommonFiller.GetAttachments(warrantData.WarrantReport.CaseNumber, CaseType.Warrant, quasaLin, warrantData.WarrantReport.AttachmentList),
					EventKey = CommonFiller.GetEventKey(iqAgencyCode, iqContributorCode, warrantData.CaseNumber),
					InvolvedPeople = GetWarrantInvolvedPeople(warrantData.WarrantReport.Offenders, warrantData.WarrantReport.Victims, warrantData.WarrantReport.InvolvedEntities, quasaLin, iqMasterGroupCode, iqContributorCode),
					InvolvedVehicles = GetWarrantInvolvedVehicles(warrantData.WarrantReport.VehiclePropertyList),
					Narratives = GetWarrantNarratives(warrantData.WarrantReport.Narratives),
					WarrantNumber = warrantData.WarrantReport.CaseNumber
				};

				//warrant status date
				if ((warrantData.WarrantReport.StatusCode.Trim() == "S") && !string.IsNullOrWhiteSpace(warrantData.WarrantReport.StatusDate))
				{
					// DateServed is set only for status "S" with a non-blank status date; in every
					// other case the property keeps its default.
					iqWarrant.DateServed = DateTimeHelper.ConvertZalveroDate(warrantData.WarrantReport.StatusDate);
				}

				//warrant types
				if (!string.IsNullOrWhiteSpace(warrantData.WarrantReport.ComplaintType))
				{
					iqWarrant.WarrantTypeCode = warrantData.WarrantReport.ComplaintType;
					// ComplaintType is compared without trimming. WarrantTypeCode always keeps the
					// raw code, but a code outside these four leaves WarrantTypeText unset.
					switch (warrantData.WarrantReport.ComplaintType)
					{
						case "W":
							iqWarrant.WarrantTypeText = "Warrant";
							break;
						case "H":
							iqWarrant.WarrantTypeText = "Hearing";
							break;
						case "S":
							iqWarrant.WarrantTypeText = "Summons";
							break;
						case "D":
							iqWarrant.WarrantTypeText = "Default";
							break;
					}
				}

				// Only the first approving officer is used. With no approving officer, IssuedBy
				// and OfficerName stay unset.
				var officer = warrantData.WarrantReport.Officers.Where(o => o.OfficerType == OfficerType.Approving).FirstOrDefault();
				if (officer != null)
				{
					iqWarrant.IssuedBy = officer.OfficerId;
					iqWarrant.OfficerName = StringHelper.GetPersonFullNameString(officer.LastName, officer.FirstName, officer.MiddleName, officer.NameSuffix);
				}

				return iqWarrant;
			}
			catch (Exception)
			{
				// A bare throw rethrows the caught exception and keeps its original stack trace.
				throw;
			}
		}

		#endregion Methods

		#region Sub-Element Methods

		/// <summary>
		/// Offenders are added as Suspect, then victims and other involved entities as Unspecified,
		/// in that order.
		/// </summary>
		private static ICollection<InvolvedPerson> GetWarrantInvolvedPeople(List<Offender> offenderList, List<InvolvedEntity> victimList, List<InvolvedEntity> involvedList, QuasaLin quasaLin, string masterGroupCode, string contributorCode)
		{
			if (offenderList == null && victimList == null && involvedList == null)
			{
				return null;
			}

			// Null and empty lists are treated alike: if every list is null or empty, no
			// collection is built.
			if ((offenderList == null || offenderList.Count == 0) && (victimList == null || victimList.Count == 0) && (involvedList == null || involvedList.Count == 0))
			{
				return null;
			}

			ICollection<InvolvedPerson> involvedPeople = new List<InvolvedPerson>();

			if (offenderList != null)
			{
				foreach (var offender in offenderList)
				{
					// Null offenders are skipped; for victims and involved entities, only those
					// that carry PersonInformation are mapped.
					if (offender != null)
					{
						var iqInvolvedPerson = CommonFiller.GetInvolvedPerson(offender, EnumEventType.Warrant, quasaLin, masterGroupCode, contributorCode, EnumInvolvedPerson.Suspect);
						involvedPeople.Add(iqInvolvedPerson);
					}
				}
			}

			if (victimList != null)
			{
				foreach (var involvedEntity in victimList)
				{
					if (involvedEntity.PersonInformation != null)
					{
						var iqInvolvedPerson = CommonFiller.GetInvolvedPerson(involvedEntity.PersonInformation, EnumEventType.Warrant, quasaLin, masterGroupCode, contributorCode, EnumInvolvedPerson.Unspecified);
						involvedPeople.Add(iqInvolvedPerson);
					}
				}
			}

			if (involvedList != null)
			{
				foreach (var involvedEntity in involvedList)
				{
					if (involvedEntity.PersonInformation != null)
					{
						var iqInvolvedPerson = CommonFiller.GetInvolvedPerson(involvedEntity.PersonInformation, EnumEventType.Warrant, quasaLin, masterGroupCode, contributorCode, EnumInvolvedPerson.Unspecified);
						involvedPeople.Add(iqInvolvedPerson);
					}
				}
			}

			// Returns null instead of an empty list, for example when every entity lacked
			// PersonInformation.
			if (involvedPeople.Count > 0)
			{
				return involvedPeople;
			}

			return null;
		}

		/// <summary>
		/// Returns null for a null or empty list.
		/// </summary>
		private static ICollection<InvolvedVehicle> GetWarrantInvolvedVehicles(List<datobjects.Vehicle> vehicleList)
		{
			if (vehicleList == null)
			{
				return null;
			}

			if (vehicleList.Count == 0)
			{
				return null;
			}

			ICollection<InvolvedVehicle> involvedVehicles = new List<InvolvedVehicle>();

			foreach (var vehicle in vehicleList)
			{
				if (vehicle != null)
				{
					var iqInvolvedVehicle = CommonFiller.GetInvolvedVehicle(vehicle);
					// Vehicles for which CommonFiller.GetInvolvedVehicle returns null are dropped,
					// so the result can be shorter than the input.
					if (iqInvolvedVehicle != null)
					{
						involvedVehicles.Add(iqInvolvedVehicle);
					}
				}
			}

			if (involvedVehicles.Count > 0)
			{
				return involvedVehicles;
			}

			return null;
		}

		private static ICollection<InvolvedNarrative> GetWarrantNarratives(List<Narrative> narrativeList) 
		{
			if (narrativeList == null)
			{
				return null;
			}

			if (narrativeList.Count == 0)
			{
				return null;
			}
			
			ICollection<InvolvedNarrative> narratives = new List<InvolvedNarrative>();

			// The list created above is replaced by the helper's result, and Count is then read
			// from that returned collection.
			narratives = CommonFiller.GetInvolvedNarratives(narrativeList);

			// An empty result becomes null, which matches the other sub-element helpers.
			if (narratives.Count > 0)
			{
				return narratives;
			}

			return null;

		}

		#endregion Sub-Element Methods
	}
}
