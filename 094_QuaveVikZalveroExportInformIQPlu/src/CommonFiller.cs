/*
 * Turns records read from the local case files into the export objects: charges with dispositions,
 * people with their addresses, contact details, alias and body marks, narratives, drug and other
 * property, vehicles, and attachments. The person, vehicle and location builders chain together,
 * so a person's or vehicle's addresses come from GetInvolvedLocation, and a person's master name
 * link comes from GetDocumentReference. Most text fields pass through GetStringOrNull, so blank
 * values are sent as null rather than as empty or padded strings. A second group of methods opens
 * the case, drug and submission data files through QuasaLin.DataFilePath to work out case flags
 * and which attachments to send. Every data file is opened in a using block and closed within the
 * same call, so no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.IQ.Api.Domain.Enums;
using QuaveVik.IQ.Api.Domain.SubEvent;
using QuaveVik.IQ.Common.Core;
using QuaveVik.IQ.Common.Mapping.Structures;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.DataObjects;
using ConvertHelper = QuaveVik.Zalvero.Common.ConvertHelper;
using DateTimeHelper = QuaveVik.Zalvero.Common.DateTimeHelper;
using Document = QuaveVik.IQ.Api.Domain.SubEvent.Document;
using Location = QuaveVik.IQ.Api.Domain.SubEvent.Location;
using Narrative = QuaveVik.IQ.Api.Domain.SubEvent.Narrative;
using Offense = QuaveVik.Zalvero.DataObjects.Offense;
using Drug = QuaveVik.Zalvero.Common.Objects.Drug;
using Person = QuaveVik.IQ.Api.Domain.SubEvent.Person;
using Property = QuaveVik.IQ.Api.Domain.SubEvent.Property;
using StringHelper = QuaveVik.Zalvero.Common.StringHelper;
using Vehicle = QuaveVik.IQ.Api.Domain.SubEvent.Vehicle;

namespace QuaveVik.Zalvero.Export.InformIQ.Plugin
{
    public static class CommonFiller
    {
        /// <summary>
        /// Builds a link to another exported record, or returns null when any of the four strings
        /// is null, empty or whitespace. eventType is not checked. Callers can assign the result
        /// directly: a missing part leaves the link empty instead of producing a partial one.
        /// </summary>
        internal static DocumentReference GetDocumentReference(string agencyCode, string contributorCode, EnumEventType eventType, string sourceKey, string description)
        {
            // If we aren't provided enough information to build a reference to the document then we can't target it, return nothing

            if (string.IsNullOrWhiteSpace(agencyCode) || string.IsNullOrWhiteSpace(contributorCode) ||
                string.IsNullOrWhiteSpace(sourceKey) || string.IsNullOrWhiteSpace(description))
            {
                return null;
            }

            DocumentReference documentReference = new DocumentReference
            {
                AgencyCode = agencyCode,
                ContributorCode = contributorCode,
                Description = description,
                EventType = eventType,
                SourceKey = sourceKey
            };

            return documentReference;
        }

        /// <summary>
        /// Turns each offense into one Charge. Every offense produces a charge, so the list has
        /// exactly as many items as the input; an empty input list returns null instead of an empty
        /// list.
        /// </summary>
        internal static List<IQ.Api.Domain.SubEvent.Charge> GetInvolvedCharges(List<Offense> offenseList, string statusCode)
        {
            if (offenseList.Count == 0)
            {
                return null;
            }

            List<IQ.Api.Domain.SubEvent.Charge> charges = new List<IQ.Api.Domain.SubEvent.Charge>();

            foreach (Offense offense in offenseList)
            {
                // For an expunged charge the statute code is dropped and the text is replaced by
                // the literal "EXPUNGED". Otherwise chapter and section are joined with one space
                // and trimmed, so "316" and "193" give "316 193", a blank section gives "316", and
                // both blank give "", which GetStringOrNull turns into null.
                IQ.Api.Domain.SubEvent.Charge newCharge = new IQ.Api.Domain.SubEvent.Charge
                {
                    FelonyOrMisdemeanorCode = offense.OffenseCharge.FelonyMisdemeanor.GetStringOrNull(),
                    SentenceText = offense.Docket?.Sentence.GetStringOrNull(),
                    StatuteCode1 = offense.ChargeExpunged ? null : (offense.OffenseCharge.Chapter + " " + offense.OffenseCharge.Section).Trim().GetStringOrNull(),
                    StatuteText1 = offense.ChargeExpunged ? "EXPUNGED" : offense.OffenseCharge.Description.GetStringOrNull(),
                    UCRCode1 = offense.OffenseCharge.IbrClassificationCode.GetStringOrNull()
                };

                if (offense.Docket != null)
                {
                    // A disposition entry is only added when at least one of its four sources is
                    // non-blank: the case-level statusCode passed in, the docket's disposition
                    // code, its description, or its date. An offense with no docket gets no
                    // Dispositions list at all.
                    if (!string.IsNullOrWhiteSpace(statusCode) || !string.IsNullOrWhiteSpace(offense.Docket.Disposition.Code) || !string.IsNullOrWhiteSpace(offense.Docket.Disposition.Description) || !string.IsNullOrWhiteSpace(offense.Docket.DispositionDate))
                    {
                        newCharge.Dispositions = new List<IQ.Api.Domain.SubEvent.Disposition>();

                        IQ.Api.Domain.SubEvent.Disposition newDisposition = new IQ.Api.Domain.SubEvent.Disposition
                        {
                            CaseDispositionCode = statusCode.GetStringOrNull(),
                            DispositionCode = offense.Docket.Disposition.Code.GetStringOrNull(),
                            DispositionDescription = offense.Docket.Disposition.Description.GetStringOrNull()
                        };

                        // The date is converted only when present. The disposition's date is
                        // therefore left at its default when DispositionDate is empty, and the
                        // time part is only used together with a date.
                        if (!string.IsNullOrEmpty(offense.Docket.DispositionDate))
                        {
                            newDisposition.DateDisposition = DateTimeHelper.ConvertZalveroSqlDateTime(offense.Docket.DispositionDate, offense.Docket.DispositionTime);
                        }

                        newCharge.Dispositions.Add(newDisposition);
                    }
                }

                charges.Add(newCharge);
            }

            // Turns an empty result into null, the same convention the other list builders in this
            // class use.
            return (charges.Count > 0) ? charges : null;
        }

        /// <summary>
        /// Maps the person's single-letter involvement code to a role. The switch is
        /// case-sensitive, so a lowercase "s", an empty code or any letter not listed all give
        /// Other.
        /// </summary>
        internal static EnumInvolvedPerson GetInvolvedDiscriminator(DataObjects.Person person)
        {
            // The -1 starting value never reaches the caller, because every switch branch,
            // including default, assigns a real value.
            EnumInvolvedPerson involvedDiscriminator = (EnumInvolvedPerson)(-1);

            // Seven letters are recognised: A admin contact, C caller, O owner, P parent, S
            // suspect, V victim and W witness.
            switch (person.InvolvementType.Code)
            {
                case "A":
                    involvedDiscriminator = EnumInvolvedPerson.AdminContact;
                    break;
                case "C":
                    involvedDiscriminator = EnumInvolvedPerson.Caller;
                    break;
                case "O":
                    involvedDiscriminator = EnumInvolvedPerson.Owner;
                    break;
                case "P":
                    involvedDiscriminator = EnumInvolvedPerson.Parent;
                    break;
                case "S": // suspect
                    involvedDiscriminator = EnumInvolvedPerson.Suspect;
                    break;
                case "V":
                    involvedDiscriminator = EnumInvolvedPerson.Victim;
                    break;
                case "W": // witness
                    involvedDiscriminator = EnumInvolvedPerson.Witness;
                    break;
                default:
                    involvedDiscriminator = EnumInvolvedPerson.Other;
                    break;
            }

            return involvedDiscriminator;
        }

        /// <summary>
        /// Extension method that converts a stored address into an export location with the given
        /// role; Home is used when no role is passed. It returns null for a null address or a blank
        /// street name, so callers can add the result to a list only when it is non-null.
        /// </summary>
        internal static Location GetInvolvedLocation(this DataObjects.Location location, EnumInvolvedLocation involvedDescriminator = EnumInvolvedLocation.Home)
        {
            if (location == null)
            {
                return null;
            }

            // An address without a street name counts as absent, even when city, zip or
            // coordinates are filled in.
            if (string.IsNullOrWhiteSpace(location.StreetName))
            {
                return null;
            }

            // The street line is built from pre-direction, name, suffix and post-direction only.
            // The first and last arguments of GetFullAddressString are passed as empty strings,
            // because house number and apartment have fields of their own.
            Location involvedLocation = new Location
            {
                ApartmentNumber = location.StreetApt.GetStringOrNull(),
                BeatCode = location.Zone.Code.GetStringOrNull(),
                City = location.City.GetStringOrNull(),
                HouseNumber = location.StreetNum.GetStringOrNull(),
                InvolvedDiscriminator = involvedDescriminator,
                MunicipalityName = location.Jurisdiction.Description.GetStringOrNull(),
                StateCode = location.State.GetStringOrNull(),
                StreetAddress = StringHelper.GetFullAddressString("", location.StreetPreDir, location.StreetName, location.StreetSuf, location.StreetPostDir, "").GetStringOrNull(),
                Zip = location.Zip.GetStringOrNull()
            };

            // Coordinates are strings and are written only after parsing as a number within range,
            // then converting to degrees, minutes and seconds. A value that fails either step
            // leaves all three parts unset, while the rest of the location is still returned.
            if (LatitudeIsValid(location.Latitude))
            {
                string latitudeDegrees = string.Empty;
                string latitudeMinutes = string.Empty;
                string latitudeSeconds = string.Empty;
                // The out values are only copied when the conversion reports success, so a partial
                // result is never written.
                if (ConvertHelper.ConvertDecimalToSexagesimal(location.Latitude, out latitudeDegrees, out latitudeMinutes, out latitudeSeconds))
                {
                    involvedLocation.LatitudeDegrees = latitudeDegrees;
                    involvedLocation.LatitudeMinutes = latitudeMinutes;
                    involvedLocation.LatitudeSeconds = latitudeSeconds;
                }
            }

            // Same rule for longitude, with the wider range of -180 to 180.
            if (LongitudeIsValid(location.Longitude))
            {
                string longitudeDegrees = string.Empty;
                string longitudeMinutes = string.Empty;
                string longitudeSeconds = string.Empty;
                if (ConvertHelper.ConvertDecimalToSexagesimal(location.Longitude, out longitudeDegrees, out longitudeMinutes, out longitudeSeconds))
                {
                    involvedLocation.LongitudeDegrees = longitudeDegrees;
                    involvedLocation.LongitudeMinutes = longitudeMinutes;
                    involvedLocation.LongitudeSeconds = longitudeSeconds;
                }
            }


            return involvedLocation;
        }

        /// <summary>
        /// Extension method that converts each stored narrative, keeping list order. An empty input
        /// list returns null.
        /// </summary>
        internal static List<Narrative> GetInvolvedNarratives(this List<DataObjects.Narrative> genericNarratives)
        {
            if (genericNarratives.Count == 0)
            {
                return null;
            }

            List<Narrative> narratives = new List<Narrative>();

            foreach (DataObjects.Narrative genericNarrative in genericNarratives)
            {
                // Line breaks are rewritten as <br/>, with "\r\n" replaced first so a Windows
                // break becomes a single tag. For example "a\r\nb" becomes "a<br/>b" and not
                // "a<br/><br/>b". The lone "\r" and "\n" replacements then catch breaks of the
                // other kinds.
                Narrative newNarrative = new Narrative
                {
                    ApprovingOfficerName = genericNarrative.ApprovalName.GetStringOrNull(),
                    EnteredBy = genericNarrative.NarrChangedName.GetStringOrNull(),
                    NarrativeText = genericNarrative.NarrativeText
                        .Replace("\r\n", "<br/>")
                        .Replace("\r", "<br/>")
                        .Replace("\n", "<br/>")
                        .GetStringOrNull(),
                    OfficerId = genericNarrative.PersonnelId.GetStringOrNull(),
                    OfficerName = genericNarrative.PersonnelName.GetStringOrNull(),
                    Title = genericNarrative.Desc.GetStringOrNull()
                };

                // The entry timestamp comes from the narrative's last-changed date and time. It is
                // set only when that date is non-empty.
                if (!string.IsNullOrEmpty(genericNarrative.NarrChangedDate))
                {
                    newNarrative.DateEntered = DateTimeHelper.ConvertZalveroSqlDateTime(genericNarrative.NarrChangedDate, genericNarrative.NarrChangedTime);
                }
                narratives.Add(newNarrative);
            }

            return (narratives.Count > 0) ? narratives : null;
        }

        /// <summary>
        /// Extension method that builds the full export person. It returns null for a null person
        /// or a blank PersonID, because PersonID is also the source key of the master name link.
        /// When involvementType is left at its -1 default, the role is taken from the person's own
        /// involvement code; otherwise the passed role wins.
        /// </summary>
        internal static Person GetInvolvedPerson(this DataObjects.Person person, EnumEventType eventType, QuasaLin quasaLin, string masterGroupCode, string contributorCode, EnumInvolvedPerson involvementType = (EnumInvolvedPerson)(-1))
        {
            if (person == null)
            {
                return null;
            }

            if (string.IsNullOrWhiteSpace(person.PersonID))
            {
                return null;
            }

            // Opens a lookup helper over the same QuasaLin, so the code fields below can be sent
            // together with their text descriptions, each found by a table type and table number.
            DBHelper dbHelper = new DBHelper(quasaLin);

            // Height and weight both prefer the maximum measure when one is present. The master
            // name link uses the full formatted name as its description, so it is null whenever
            // the masterGroupCode, the contributorCode, the PersonID or that name is blank.
            Person involvedPerson = new Person
            {
                Age = person.Age.GetStringOrNull(),
                BuildCode = person.Build.GetStringOrNull(),
                BuildText = dbHelper.GetDescriptionFromCode(LookupTableType.RMTables, "500", person.Build).GetStringOrNull(),
                DriversLicenseClassCode = person.DriverLicenseClassCode.GetStringOrNull(),
                DriversLicenseNumber = person.LicenseNum.GetStringOrNull(),
                EmployerName = person.Employer.GetStringOrNull(),
                EthnicityCode = person.Ethnicity.GetStringOrNull(),
                EthnicityText = dbHelper.GetDescriptionFromCode(LookupTableType.Standard, "28", person.Ethnicity).GetStringOrNull(),
                EyeColorCode = person.EyeColorCode.GetStringOrNull(),
                EyeColorText = dbHelper.GetDescriptionFromCode(LookupTableType.RMTables, "450", person.EyeColorCode).GetStringOrNull(),
                FirstName = person.FirstName.GetStringOrNull(),
                HairColor1Code = person.HairColorCode.GetStringOrNull(),
                HairColor1Text = dbHelper.GetDescriptionFromCode(LookupTableType.RMTables, "400", person.HairColorCode).GetStringOrNull(),
                Height = string.IsNullOrWhiteSpace(person.HeightMaxMeasure) ? person.HeightMeasure.GetStringOrNull() : person.HeightMaxMeasure.GetStringOrNull(),
                InvolvedDiscriminator = (int)involvementType == -1 ? GetInvolvedDiscriminator(person) : involvementType,
                LastName = person.LastName.GetStringOrNull(),
                LicenseStateCode = person.LicenseState.GetStringOrNull(),
                MasterNameReference = GetDocumentReference(masterGroupCode, contributorCode, eventType, person.PersonID, StringHelper.GetPersonFullNameString(person.LastName, person.FirstName, person.MiddleName, person.NameSuffix)),
                MiddleName = person.MiddleName.GetStringOrNull(),
                NameSuffix = person.NameSuffix.GetStringOrNull(),
                RaceCode = person.Race.GetStringOrNull(),
                RaceText = dbHelper.GetDescriptionFromCode(LookupTableType.Standard, "9", person.Race).GetStringOrNull(),
                SexCode = person.Sex.GetStringOrNull(),
                SexText = dbHelper.GetDescriptionFromCode(LookupTableType.Standard, "22", person.Sex).GetStringOrNull(),
                SSN = person.SSN.GetStringOrNull()
            };

            // DOB and licence expiry are plain dates without times. They are converted only when
            // non-blank; otherwise the fields keep their defaults.
            if (!string.IsNullOrWhiteSpace(person.DOB))
            {
                involvedPerson.DateOfBirth = DateTimeHelper.ConvertZalveroSqlDate(person.DOB);
            }

            if (!string.IsNullOrWhiteSpace(person.DriverLicenseExpirationDate))
            {
                involvedPerson.DriversLicenseExpires = DateTimeHelper.ConvertZalveroSqlDate(person.DriverLicenseExpirationDate);
                // The expiry year comes from the already converted date, so both always agree, for
                // example an expiry of 2030-06-30 gives a year of 2030.
                involvedPerson.DriversLicenseExpireYear = involvedPerson.DriversLicenseExpires.Year;
            }

            // The maximum weight is used when present, and the single weight only otherwise.
            // Either text is read with int.Parse, which throws a FormatException for values such
            // as "180.5" or "180 lbs" rather than skipping them.
            if (string.IsNullOrWhiteSpace(person.WeightMaxMeasure))
            {
                if (!string.IsNullOrWhiteSpace(person.WeightMeasure))
                {
                    involvedPerson.Weight = int.Parse(person.WeightMeasure);
                }
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(person.WeightMaxMeasure))
                {
                    involvedPerson.Weight = int.Parse(person.WeightMaxMeasure);
                }
            }

            // Home, work and mailing addresses are added in that order, each only when
            // GetInvolvedLocation returns a location.
            involvedPerson.InvolvedLocations = new List<Location>();

            Location homeLocation = GetInvolvedLocation(person.PersonAddress, EnumInvolvedLocation.Home);

            if (homeLocation != null)
            {
                involvedPerson.InvolvedLocations.Add(homeLocation);
            }

            Location workLocation = GetInvolvedLocation(person.WorkAddress, EnumInvolvedLocation.Work);

            if (workLocation != null)
            {
                involvedPerson.InvolvedLocations.Add(workLocation);
            }

            Location mailLocation = GetInvolvedLocation(person.MailAddress, EnumInvolvedLocation.Mailing);

            if (mailLocation != null)
            {
                involvedPerson.InvolvedLocations.Add(mailLocation);
            }

            // A person with no usable address gets null instead of an empty list.
            if (involvedPerson.InvolvedLocations.Count == 0)
            {
                involvedPerson.InvolvedLocations = null;
            }

            // Only the four phone types are copied; other contact types are ignored. If two
            // entries share a type, the later one in the list overwrites the earlier one.
            foreach (ContactInformation contactInformation in person.ContactInformationList)
            {
                switch (contactInformation.InfoType)
                {
                    case ContactInfoType.HomePhone:
                        involvedPerson.Phone1 = contactInformation.ContactInfo.GetStringOrNull();
                        break;
                    case ContactInfoType.WorkPhone:
                        involvedPerson.EmployerPhone = contactInformation.ContactInfo.GetStringOrNull();
                        break;
                    case ContactInfoType.CellPhone:
                        involvedPerson.Phone2 = contactInformation.ContactInfo.GetStringOrNull();
                        break;
                    case ContactInfoType.OtherPhone:
                        involvedPerson.Phone3 = contactInformation.ContactInfo.GetStringOrNull();
                        break;
                }
            }

            // Only the first alias in the list is exported, formatted the same way as the main
            // name.
            if (person.AliasList.Count > 0)
            {
                involvedPerson.Alias = StringHelper.GetPersonFullNameString(person.AliasList[0].LastName, person.AliasList[0].FirstName, person.AliasList[0].MiddleName, person.AliasList[0].NameSuffix);
            }

            // Turns scars, marks and tattoos into body marks. Entries typed None, and any type
            // other than these three, are skipped.
            if (person.ScarsMarksTattoosMOs.Count > 0)
            {
                List<BodyMark> smts = new List<BodyMark>();

                foreach (ScarMarkTattooMO scarMarkTattooMo in person.ScarsMarksTattoosMOs)
                {
                    if (scarMarkTattooMo.CodeType != ScarMarkTattooMOType.None)
                    {
                        // Strips the type prefix from the code so only the body location is left:
                        // "SC " is 3 characters, "DISC " 5 and "TAT " 4. For example a scar coded
                        // "SC ARM" becomes "ARM". This changes the Code on the source object
                        // itself, not a copy.
                        switch (scarMarkTattooMo.CodeType)
                        {
                            case ScarMarkTattooMOType.Scar:
                                if (scarMarkTattooMo.Code.StartsWith("SC "))
                                {
                                    scarMarkTattooMo.Code = scarMarkTattooMo.Code.Substring(3);
                                }
                                break;
                            case ScarMarkTattooMOType.Mark:
                                if (scarMarkTattooMo.Code.StartsWith("DISC "))
                                {
                                    scarMarkTattooMo.Code = scarMarkTattooMo.Code.Substring(5);
                                }
                                break;
                            case ScarMarkTattooMOType.Tattoo:
                                if (scarMarkTattooMo.Code.StartsWith("TAT "))
                                {
                                    scarMarkTattooMo.Code = scarMarkTattooMo.Code.Substring(4);
                                }
                                break;
                        }

                        // Builds the body mark from the stripped code. The type name itself, such
                        // as "Tattoo", goes into the mark's description field.
                        switch (scarMarkTattooMo.CodeType)
                        {
                            case ScarMarkTattooMOType.Scar:
                            case ScarMarkTattooMOType.Mark:
                            case ScarMarkTattooMOType.Tattoo:
                                BodyMark newBodyMark = new BodyMark
                                {
                                    BodyLocation = scarMarkTattooMo.Code.GetStringOrNull(),
                                    Description = scarMarkTattooMo.Description.GetStringOrNull(),
                                    SMTDescription = scarMarkTattooMo.CodeType.ToString().GetStringOrNull()
                                };

                                smts.Add(newBodyMark);
                                break;
                        }
                    }
                }

                // SMTs stays unset unless at least one mark was added, for example when every
                // entry was typed None.
                if (smts.Count > 0)
                {
                    involvedPerson.SMTs = smts.ToArray();
                }
            }

            return involvedPerson;
        }

        /// <summary>
        /// Converts a drug property record, or returns null for null. The property description is
        /// used both as the general description and as the drug text.
        /// </summary>
        internal static Property GetInvolvedProperty(PropertyDrug property)
        {
            if (property == null)
            {
                return null;
            }

            // InvolvedPeople starts as an empty list rather than null. The recovered date is only
            // converted when present.
            Property involvedProperty = new Property
            {
                Description = property.PropertyDescription.GetStringOrNull(),
                DrugTypeCode = property.DrugType.Code.GetStringOrNull(),
                DrugText = property.PropertyDescription.GetStringOrNull(),
                EstimatedValue = (float?)property.Value,
                Quantity = (int)property.Quantity,
                RecoveredValue = (float?)property.RecoveredValue,
                RelatedTo = property.NcicReferenceNumber.GetStringOrNull(),
                StatusCode = property.NcicReferenceStatus.GetStringOrNull(),
                InvolvedPeople = new List<Person>(),
                InvolvedDiscriminator = EnumInvolvedProperty.Drug // lookup values are hard coded; they cannot be changed
            };

            if (!string.IsNullOrEmpty(property.RecoveredDate))
            {
                involvedProperty.DateRecovered = DateTimeHelper.ConvertZalveroSqlDate(property.RecoveredDate);
            }

            return involvedProperty;
        }

        /// <summary>
        /// Converts a non-drug property record, or returns null for null. Colour and make are taken
        /// from the firearm finish and firearm make fields, and the loss type code is sent as the
        /// status. Unlike the drug overload, no InvolvedDiscriminator is set here.
        /// </summary>
        internal static Property GetInvolvedProperty(PropertyOther property)
        {
            if (property == null)
            {
                return null;
            }

            Property involvedProperty = new Property
            {
                ColorPrimaryCode = property.FirearmFinish.Code.GetStringOrNull(),
                ColorPrimaryText = property.FirearmFinish.Description.GetStringOrNull(),
                Description = property.PropertyDescription.GetStringOrNull(),
                EstimatedValue = (float?)property.Value,
                MakeBrandCode = property.FirearmMake.Code.GetStringOrNull(),
                MakeBrandText = property.FirearmMake.Description.GetStringOrNull(),
                Quantity = (int)property.Quantity,
                RecoveredValue = (float?)property.RecoveredValue,
                RelatedTo = property.NcicReferenceNumber.GetStringOrNull(),
                SerialNumber = property.SerialNumber.GetStringOrNull(),
                StatusCode = property.TypeOfLoss.Code.GetStringOrNull(),
                InvolvedPeople = new List<Person>()
            };

            if (!string.IsNullOrEmpty(property.RecoveredDate))
            {
                involvedProperty.DateRecovered = DateTimeHelper.ConvertZalveroSqlDate(property.RecoveredDate);
            }

            return involvedProperty;
        }

        /// <summary>
        /// Converts a vehicle, or returns null for null. Codes and descriptions are copied in
        /// pairs.
        /// </summary>
        internal static Vehicle GetInvolvedVehicle(DataObjects.Vehicle vehicle)
        {
            if (vehicle == null)
            {
                return null;
            }

            // ModelText prefers the vessel make description when it is non-empty and falls back to
            // the model field, so one output field serves both vehicles and vessels.
            Vehicle involvedVehicle = new Vehicle
            {
                ColorOverallCode = vehicle.Color1.Code.GetStringOrNull(),
                ColorOverallText = vehicle.Color1.Description.GetStringOrNull(),
                MakeBrandCode = vehicle.Make.Code.GetStringOrNull(),
                MakeBrandText = vehicle.Make.Description.GetStringOrNull(),
                ModelText = !string.IsNullOrEmpty(vehicle.VesselMake.Description) ? vehicle.VesselMake.Description.GetStringOrNull() : vehicle.Model.GetStringOrNull(),
                ModelYear = vehicle.Year.GetStringOrNull(),
                PlateNumber = vehicle.RegNum.GetStringOrNull(),
                PlateState = vehicle.RegState.GetStringOrNull(),
                PlateTypeCode = vehicle.PlateType.Code.GetStringOrNull(),
                PlateTypeText = vehicle.PlateType.Description.GetStringOrNull(),
                StyleCode = vehicle.Style.Code.GetStringOrNull(),
                StyleText = vehicle.Style.Description.GetStringOrNull(),
                VehicleIdentificationNumberVIN = vehicle.VIN.GetStringOrNull(),
                InvolvedPeople = new List<Person>()
            };

            // assign the locations (1 to many)
            if (vehicle.RecoveredLocation != null)
            {
                // The recovery location is the only location added. If GetInvolvedLocation rejects
                // it, for example because the street name is blank, InvolvedLocations becomes
                // null.
                List<Location> locations = new List<Location>();

                Location recoveryLocation = GetInvolvedLocation(vehicle.RecoveredLocation, EnumInvolvedLocation.Recovered);

                if (recoveryLocation != null)
                {
                    locations.Add(recoveryLocation);
                }

                involvedVehicle.InvolvedLocations = (locations.Count > 0) ? locations : null;
            }

            return involvedVehicle;
        }

        /// <summary>
        /// Builds the attachment list for one case in two passes. The first pass checks each
        /// current attachment against its submission record to decide whether to send it. The
        /// second pass adds a deletion request for every submission record of the case marked
        /// deleted. It returns null when both passes add nothing.
        /// </summary>
        internal static List<IQAttachment> GetAttachments(string caseNumber, CaseType caseType, QuasaLin quasaLin, List<DataObjects.Attachment> genericAttachments)
        {
            List<IQAttachment> attachmentList = new List<IQAttachment>();

            foreach (DataObjects.Attachment genericAttachment in genericAttachments)
            {
                // A12: Do not Export Certain file Types, Based the Following Criteria
                // 1. All Executables (.exe) are NOT to be exported.
                // 2. Windows Installer Extensions (.msi) are NOT to be exported.
                // 3. Batch extensions (.bat / .cmd) are NOT to be exported.
                // 4. COM ExecutableExtensions (.com) are NOT to be exported.
                // 5. Browser Extensions (.hta) are NOT to be exported.
                // 6. Control Panel Extensions (.cpl) are NOT to be exported.
                // 7. Screen Saver Extensions (.scr) are NOT to be exported.
                // 8. Javascript Files (.js) are NOT to be exported.
                // 9. VB Script Files (.vbs) are NOT to be exported.
                // 10. Quick Access Extensions (.pif) are NOT to be exported.
                // 11. Windows Script Extensions (.wsf) are NOT to be exported.
                // 12. Registry Extension (.reg) are NOT to be exported.
                // 13. Java ARchive (.jar) are NOT to be exported.

                if (IsRejectedFileExtension(genericAttachment.FileExtension))
                {
                    continue;
                }

                // The submission file is opened once for each attachment that passes the extension
                // check. The record is keyed by case number, case type number as text, item type
                // "A" and the attachment GUID.
                using (SubmitIQDALC submitIqDalc = new SubmitIQDALC(quasaLin.DataFilePath("SUBMITIQ"), " ", true, BtrFileMode.Normal, -1, " "))
                {
                    SubmitIQ submitIq = new SubmitIQ
                    {
                        AutoTrimFields = true,
                        Casenumber = caseNumber,
                        CaseType = ((int)caseType).ToString(),
                        ItemType = "A",
                        ItemID = genericAttachment.AttachmentGUID
                    };

                    // An attachment without a submission record is not exported.
                    if (!submitIqDalc.Exists(ref submitIq))
                    {
                        continue;
                    }

                    // The SentYN value checked here is the one on submitIq after Exists. The
                    // attachment is kept in only two cases: SentYN "N" and not sensitive, which
                    // sends new content, or SentYN "Y" and sensitive, which sends a deletion
                    // request for already sent content. So "N" with sensitive, "Y" with not
                    // sensitive, and any other SentYN value are skipped.
                    if ((submitIq.SentYN != "N" || genericAttachment.Sensitive) && (submitIq.SentYN != "Y" || !genericAttachment.Sensitive))
                    {
                        continue;
                    }

                    // The attachment's GUID is used as its name, and the sensitive flag becomes
                    // the deletion request flag, in line with the two cases allowed above.
                    IQAttachment newAttachment = new IQAttachment
                    {
                        AttachmentAsString = genericAttachment.AttachmentData,
                        AttachmentDeletionRequest = genericAttachment.Sensitive,
                        AttachmentName = genericAttachment.AttachmentGUID,
                        ShortDescription = genericAttachment.FileDescription
                    };

                    // The upload timestamp is the attachment's last-modified date and time, set
                    // only when a date exists.
                    if (!string.IsNullOrEmpty(genericAttachment.ModifiedDate))
                    {
                        newAttachment.UploadedTimeStamp = DateTimeHelper.ConvertZalveroSqlDateTime(genericAttachment.ModifiedDate, genericAttachment.ModifiedTime);
                    }

                    attachmentList.Add(newAttachment);
                }
            }

            // Second pass: every attachment submission record for this case whose DeletedYN is "Y"
            // is added as a bare deletion request carrying only the item ID.
            using (SubmitIQDALC submitIqDalc = new SubmitIQDALC(quasaLin.DataFilePath("SUBMITIQ"), " ", true, BtrFileMode.Normal, -1, " "))
            {
                SubmitIQ filter = new SubmitIQ
                {
                    AutoTrimFields = true,
                    Casenumber = caseNumber,
                    CaseType = ((int)caseType).ToString(),
                    ItemType = "A"
                };

                // The filter leaves ItemID unset, so GetList is given case number, case type and
                // item type only. The deleted records are then picked out in memory.
                List<SubmitIQ> deletedAttachments = submitIqDalc.GetList(filter, 0).Where(s => s.DeletedYN == "Y").ToList();

                deletedAttachments.ForEach(x =>
                {
                    attachmentList.Add(new IQAttachment
                    {
                        AttachmentDeletionRequest = true,
                        AttachmentName = x.ItemID
                    });
                }
                );
            }

            return (attachmentList.Count > 0) ? attachmentList : null;
        }

        /// <summary>
        /// Returns null for null, empty or whitespace-only text and returns any other text
        /// unchanged, without trimming. For example "   " gives null, while " A " stays " A ".
        /// </summary>
        internal static string GetStringOrNull(this string inputValue)
        {
            return string.IsNullOrWhiteSpace(inputValue) ? null : inputValue;
        }

        /// <summary>
        /// Extension form of the date and time conversion, so a date string can be converted with
        /// its time string as dateValue.ConvertZalveroSqlDateTime(timeValue).
        /// </summary>
        internal static DateTime ConvertZalveroSqlDateTime(this string dateValue, string timeValue)
        {
            return DateTimeHelper.ConvertZalveroSqlDateTime(dateValue, timeValue);
        }

        /// <summary>
        /// False for blank text or text that double.TryParse cannot read; the parsed number is then
        /// range checked. For example "45.5" gives true, "95" false and "abc" false.
        /// </summary>
        internal static bool LatitudeIsValid(string inputValue)
        {
            if (string.IsNullOrWhiteSpace(inputValue))
            {
                return false;
            }

            double latitude;

            // TryParse uses the current culture, so the decimal separator it accepts depends on
            // the machine's settings.
            return double.TryParse(inputValue, out latitude) && LatitudeIsValid(latitude);
        }

        internal static bool LongitudeIsValid(string inputValue)
        {
            if (string.IsNullOrWhiteSpace(inputValue))
            {
                return false;
            }

            double longitude;

            return double.TryParse(inputValue, out longitude) && LongitudeIsValid(longitude);
        }

        /// <summary>
        /// Both ends are inclusive, so -90 and 90 are valid.
        /// </summary>
        internal static bool LatitudeIsValid(double inputValue)
        {
            return inputValue >= -90f && inputValue <= 90f;
        }

        internal static bool LongitudeIsValid(double inputValue)
        {
            // Both ends are inclusive, so -180 and 180 are valid.
            return inputValue >= -180 && inputValue <= 180f;
        }

        /// <summary>
        /// The extension is expected with its leading dot and is compared case-insensitively, so
        /// ".EXE" is rejected while "exe" without a dot is not. A null extension reaches the
        /// default branch and is allowed.
        /// </summary>
        internal static bool IsRejectedFileExtension(string extension)
        {
            switch (extension?.ToLowerInvariant())
            {
                case ".exe":
                case ".msi":
                case ".bat":
                case ".cmd":
                case ".com":
                case ".hta":
                case ".cpl":
                case ".scr":
                case ".js":
                case ".vbs":
                case ".pif":
                case ".wsf":
                case ".reg":
                case ".jar":
                    {
                        return true;
                    }
                default:
                    {
                        return false;
                    }
            }
        }

        /// <summary>
        /// Unlike GetDocumentReference, this does no blank checks, so a key is returned even when
        /// every value is null.
        /// </summary>
        internal static EventKey GetEventKey(string agencyCode, string contributorCode, string sourceKey)
        {
           // Returns a EventKey object with the given values. 
            
            return new EventKey
            {
                AgencyCode = agencyCode,
                ContributorCode = contributorCode,
                SourceKey = sourceKey
            };
        }

        /// <summary>
        /// All flags start false, so a case type with no branch below returns all false. ECitation
        /// cases use the citation rules.
        /// </summary>
        public static void GetCaseStatistics(QuasaLin quasaLin, string caseNumber, CaseType caseType, out bool isApproved, out bool involvesDrugs, out bool involvesJuveniles, out bool involvesSexCrimes, out bool isPrivate, out bool isExcluded)
        {
            // Each out flag must be assigned before the method returns, and a case type with no
            // branch keeps these values. Each helper called below assigns all six again.
            isApproved = false;
            involvesDrugs = false;
            involvesJuveniles = false;
            involvesSexCrimes = false;
            isPrivate = false;
            isExcluded = false;

            // Incident, arrest and warrant cases read their own record. Citation and ECitation
            // share a helper that reads no case record.
            switch (caseType)
            {
                case CaseType.Incident:
                {
                    GetIncidentStatistics(quasaLin, caseNumber, out isApproved, out involvesDrugs, out involvesJuveniles, out involvesSexCrimes, out isPrivate, out isExcluded);
                    break;
                }
                case CaseType.Arrest:
                {
                    GetArrestStatistics(quasaLin, caseNumber, out isApproved, out involvesDrugs, out involvesJuveniles, out involvesSexCrimes, out isPrivate, out isExcluded);
                    break;
                }
                case CaseType.Warrant:
                {
                    GetWarrantStatistics(quasaLin, caseNumber, out isApproved, out involvesDrugs, out involvesJuveniles, out involvesSexCrimes, out isPrivate, out isExcluded);
                    break;
                }
                case CaseType.ECitation:
                case CaseType.Citation:
                {
                    GetCitationStatistics(quasaLin, caseNumber, out isApproved, out involvesDrugs, out involvesJuveniles, out involvesSexCrimes, out isPrivate, out isExcluded);
                    break;
                }
            }
        }
        /// <summary>
        /// Reads the arrest record by number. Approval means that an approving ID is present, and
        /// juveniles count when either juvenile flag is "Y". If no record is found, every flag
        /// stays false except the drug check, which runs first and is independent of the arrest
        /// record.
        /// </summary>
        private static void GetArrestStatistics(QuasaLin quasaLin, string caseNumber, out bool isApproved, out bool involvesDrugs, out bool involvesJuveniles, out bool involvesSexCrimes, out bool isPrivate, out bool isExcluded)
        {
            isApproved = false;
            involvesDrugs = CaseInvolvesDrugs(quasaLin, caseNumber);
            involvesJuveniles = false;
            involvesSexCrimes = false;
            isPrivate = false;
            isExcluded = false;

            using (ArrestDALC arrestDalc = new ArrestDALC(quasaLin.DataFilePath("ARREST"), " ", true, BtrFileMode.Normal, -1, " "))
            {
                Arrest arrest = new Arrest { AutoTrimFields = true, ArrestNum = caseNumber };

                if (arrestDalc.Get(ref arrest))
                {
                    isApproved = !string.IsNullOrWhiteSpace(arrest.ApprovalID);
                    involvesJuveniles = arrest.JuvenilesYN == "Y" || arrest.JuvenileOffenderYN == "Y";
                    involvesSexCrimes = arrest.SexCrimesYN == "Y";
                    isPrivate = arrest.PrivateYN == "Y";
                    isExcluded = arrest.ExcludeFromDataShare == "Y";
                }
            }
        }

        /// <summary>
        /// Citations are always reported as approved, and only the drug check can change a flag, so
        /// a case number with no citation record still gives approved true.
        /// </summary>
        private static void GetCitationStatistics(QuasaLin quasaLin, string caseNumber, out bool isApproved, out bool involvesDrugs, out bool involvesJuveniles, out bool involvesSexCrimes, out bool isPrivate, out bool isExcluded)
        {
            isApproved = true;
            involvesDrugs = CaseInvolvesDrugs(quasaLin, caseNumber);
            involvesJuveniles = false;
            involvesSexCrimes = false;
            isPrivate = false;
            isExcluded = false;
        }

        /// <summary>
        /// Same pattern as arrests, but there is a single juvenile flag and approval is taken from
        /// ApprovingID.
        /// </summary>
        private static void GetIncidentStatistics(QuasaLin quasaLin, string caseNumber, out bool isApproved, out bool involvesDrugs, out bool involvesJuveniles, out bool involvesSexCrimes, out bool isPrivate, out bool isExcluded)
        {
            isApproved = false;
            involvesDrugs = CaseInvolvesDrugs(quasaLin, caseNumber);
            involvesJuveniles = false;
            involvesSexCrimes = false;
            isPrivate = false;
            isExcluded = false;

            using (IncidentDALC incidentDalc = new IncidentDALC(quasaLin.DataFilePath("INCIDENT"), " ", true, BtrFileMode.Normal, -1, " "))
            {
                Incident incident = new Incident { AutoTrimFields = true, IncidentNum = caseNumber };

                if (incidentDalc.Get(ref incident))
                {
                    isApproved = !string.IsNullOrWhiteSpace(incident.ApprovingID);
                    involvesJuveniles = incident.JuvenilesYN == "Y";
                    involvesSexCrimes = incident.SexCrimesYN == "Y";
                    isPrivate = incident.PrivateYN == "Y";
                    isExcluded = incident.ExcludeFromDataShare == "Y";
                }
            }
        }

        /// <summary>
        /// Warrants count as approved even when no warrant record is found. The record only sets
        /// the juvenile, sex crime and private flags, so isExcluded is always false here.
        /// </summary>
        private static void GetWarrantStatistics(QuasaLin quasaLin, string caseNumber, out bool isApproved, out bool involvesDrugs, out bool involvesJuveniles, out bool involvesSexCrimes, out bool isPrivate, out bool isExcluded)
        {
            isApproved = true;
            involvesDrugs = CaseInvolvesDrugs(quasaLin, caseNumber);
            involvesJuveniles = false;
            involvesSexCrimes = false;
            isPrivate = false;
            isExcluded = false;

            using (WarrantDALC warrantDalc = new WarrantDALC(quasaLin.DataFilePath("WARRANT"), " ", true, BtrFileMode.Normal, -1, " "))
            {
                Warrant warrant = new Warrant {AutoTrimFields = true, WarrantNum = caseNumber};

                if (warrantDalc.Get(ref warrant))
                {
                    involvesJuveniles = warrant.Juveniles == "Y";
                    involvesSexCrimes = warrant.SexCrimes == "Y";
                    isPrivate = warrant.PrivateYN == "Y";
                }
            }
        }

        /// <summary>
        /// A case counts as involving drugs when the drug file has a record with the case number
        /// and sequence "1". Records with other sequence numbers are not looked up.
        /// </summary>
        private static bool CaseInvolvesDrugs(QuasaLin quasaLin, string caseNumber)
        {
            bool result = false;

            // checks the Drug file to see if narcotics are involved in this case

            using (DrugDALC drugDalc = new DrugDALC(quasaLin.DataFilePath("DRUG"), " ", true, BtrFileMode.Normal, -1, " "))
            {
                Drug drug = new Drug { Casenum = caseNumber, Seq = "1" };

                if (drugDalc.Get(ref drug))
                {
                    result = true;
                }

                drug.Dispose();
            }

            return result;
        }
    }
}
