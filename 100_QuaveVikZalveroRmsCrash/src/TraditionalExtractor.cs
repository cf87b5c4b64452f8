/*
 * Builds a CrashReport for one accident case from three data files: the case's control record in
 * ACTRL, its involvement records in ACCINVLD, and contact rows in RMSCONT. GetCrashData is the
 * only public entry point. It looks up the control record, copies the header, officer and location
 * fields, and then calls GetCrashUnits and GetCrashWitnesses, each of which reads the case's
 * ACCINVLD records on its own. Units are grouped by vehicle number and typed by a one-letter
 * involvement code, and the per-unit helpers rescan that same record list for insurance, people
 * and owners. The QuasaLin passed to the constructor supplies file paths, the version and
 * department data for every call, so the extractor cannot be used once Dispose has cleared it.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.DataObjects;
using Officer = QuaveVik.Zalvero.DataObjects.Officer;
using QuaveVik.Zalvero.Rms.Crash.Objects;

namespace QuaveVik.Zalvero.Rms.Crash
{
    public class TraditionalExtractor : IDisposable
    {
        #region Private Variables

        /// <summary>
        /// Makes Dispose(bool) run its cleanup at most once. A second Dispose call does nothing.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Source of data file paths, the version number and department city and state.
        /// GetCrashData and every helper that opens a data file dereference it, so it must be
        /// non-null when they run.
        /// </summary>
        private QuasaLin _quasaLin;

        /// <summary>
        /// Each GetCrashData call fills and returns a new instance, so the report handed out by an
        /// earlier call is left as it was.
        /// </summary>
        private CrashReport _report = new CrashReport();
        /// <summary>
        /// When true, GetCaseOfficers skips every officer lookup and the report gets an empty
        /// Officers list instead of null.
        /// </summary>
        private bool _excludeOfficerInformation;

        /// <summary>
        /// Stored from the constructor. None of the extraction methods read it.
        /// </summary>
        private SubmissionType _submissionType = SubmissionType.None;

        #endregion

        #region Constructors

        /// <summary>
        /// Both arguments are stored as given and no data file is opened here. Files are opened per
        /// call inside GetCrashData and its helpers.
        /// </summary>
        public TraditionalExtractor(QuasaLin quasaLin, SubmissionType submissionType)
        {
            _quasaLin = quasaLin;
            _submissionType = submissionType;
        }

        #endregion
        #region IDisposable Implementations

        /// <summary>
        /// GC.SuppressFinalize is called after the cleanup so that a finalizer pass will not repeat
        /// it for this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Cleanup only drops the reference to the QuasaLin and does not dispose that object. The
        /// caller that created it still owns it.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_quasaLin != null)
                    {
                        // After this, any call to GetCrashData fails with a NullReferenceException
                        // on _quasaLin, so disposal must come after the last extraction.
                        _quasaLin = null;
                    }
                }

                _disposed = true;
            }
        }

        #endregion

        /// <summary>
        /// Returns the filled report for caseNumber, or throws if ACTRL has no control record with
        /// that accident number. The units and witnesses are read while the ACTRL data access
        /// object is still open, so two data files are open at the same time during those calls.
        /// </summary>
        public CrashReport GetCrashData(string caseNumber)
        {
            // A fresh report is created on every call so that fields set by an earlier case can
            // never leak into this one, even when this case leaves some properties unset.
            _report = new CrashReport();
            // The using block disposes the ACTRL access object on every path out, including the
            // not-found exception below.
            using (var acrtlDALC = new ACtrlDALC(_quasaLin.DataFilePath(ConstantCtree.ACTRL)))
            {
                var controlRecord = new ACtrl { AutoTrimFields = true, AccidentNum = caseNumber };
                // The record is passed by ref with only AccidentNum set as the key. On success Get
                // leaves the full stored row in controlRecord, and a false result sends control to
                // the throw in the else branch.
                if (acrtlDALC.Get(ref controlRecord))
                {
                    _report.CaseNumber = controlRecord.AccidentNum;
                    _report.CaseType = CaseType.Crash;
                    // The version number comes from the QuasaLin instance rather than from the
                    // case record, so every report built through one extractor carries the same
                    // value.
                    _report.Version = _quasaLin.GetVersionNumber();
                    _report.CreatedDate = controlRecord.CreatedDate;
                    _report.CreatedTime = controlRecord.CreatedTime;
                    _report.CreatedID = controlRecord.CreatedID;
                    _report.ModifiedDate = controlRecord.ModifiedDate;
                    _report.ModifiedTime = controlRecord.ModifiedTime;
                    _report.ModifiedID = controlRecord.ModifiedID;

                    // Runs before the location and parties are filled. An empty list here means
                    // either no matching officers or that officer information is excluded.
                    _report.Officers = GetCaseOfficers(controlRecord);
                    _report.Troop = controlRecord.Troop;
                    _report.Barracks = controlRecord.Barracks;
                    // Trim is called directly on the department fields, so a null City or State on
                    // the department throws here and aborts the whole extraction.
                    _report.AgencyCity = _quasaLin.Depart.City.Trim();
                    _report.AgencyState = _quasaLin.Depart.State.Trim();
                    _report.CrashDate = controlRecord.AccidentDate;
                    _report.CrashTime = controlRecord.AccidentTime;
                    _report.ReportedDate = controlRecord.ReportDate;
                    _report.ApprovalDate = controlRecord.ApprovalDate;

                    // The five yes/no columns are stored as text in the control record and are
                    // turned into booleans through the shared helper. Which text counts as true is
                    // decided there, not in this class.
                    _report.OUIinvolved = StringHelper.GetBooleanValue(controlRecord.OUIinvolved);
                    _report.Measurements = StringHelper.GetBooleanValue(controlRecord.Measurements);
                    _report.PhotosTaken = StringHelper.GetBooleanValue(controlRecord.Photos);
                    _report.Investigation = StringHelper.GetBooleanValue(controlRecord.Investigation);
                    _report.StateReport = StringHelper.GetBooleanValue(controlRecord.StateReportYN);
                    _report.StateFormVersion = controlRecord.FormVersion;

                    // The location is built purely from fields already on the control record, so
                    // it needs no further file access. Units and witnesses each query ACCINVLD
                    // separately by case number.
                    _report.Location = GetCrashLocation(controlRecord);
                    _report.Units = GetCrashUnits(caseNumber);
                    _report.Witnesses = GetCrashWitnesses(caseNumber);
                }
                else
                {
                    // The message contains the requested case number exactly as passed in, even if
                    // it is null or empty.
                    throw new Exception("Accident case " + caseNumber + " does not exist.");
                }
            }
            // The same instance is also left in _report until the next call replaces it.
            return _report;
        }

        /// <summary>
        /// Collects up to three kinds of officers in a fixed order: primary, then assisting
        /// (followed by any additional assisting officers), then approving. An officer is kept only
        /// when the lookup returns a non-empty OfficerId, which is how a blank or unknown ID on the
        /// control record is filtered out.
        /// </summary>
        private List<Officer> GetCaseOfficers(ACtrl controlRecord)
        {
            var caseOfficers = new List<Officer>();
            if (!_excludeOfficerInformation)
            {
                // One CommonExtractor serves all three lookups and is disposed once they finish.
                // The inner brace blocks exist only so that each lookup can reuse the name
                // officer.
                using (var dalc = new CommonExtractor(_quasaLin))
                {
                    {
                        // The value "1" is passed unchanged to all three lookups. This class gives
                        // it no further meaning.
                        var officer = dalc.GetOfficer(controlRecord.OfficerID, OfficerType.Primary, "1");
                        if (!string.IsNullOrEmpty(officer.OfficerId))
                        {
                            caseOfficers.Add(officer);
                        }
                    }

                    {
                        // Additional officers are fetched only when the main assisting officer was
                        // found, so a case with no assisting ID never gets extra assisting
                        // officers even if some are stored.
                        var officer = dalc.GetOfficer(controlRecord.AssistingID, OfficerType.Assisting, "1");
                        if (!string.IsNullOrEmpty(officer.OfficerId))
                        {
                            caseOfficers.Add(officer);
                            // Appends to the same list by ref, so the additional officers come
                            // after the main assisting officer and before the approving one. For
                            // example, primary P, assisting A, extras X and Y, and approving R end
                            // up as P, A, X, Y, R.
                            dalc.GetAdditionalOfficers(controlRecord.AccidentNum, OfficerType.Assisting, ref caseOfficers);
                        }
                    }

                    {
                        // The approving officer always comes last, and that position depends on
                        // the additions above happening first.
                        var officer = dalc.GetOfficer(controlRecord.ApprovingID, OfficerType.Approving, "1");
                        if (!string.IsNullOrEmpty(officer.OfficerId))
                        {
                            caseOfficers.Add(officer);
                        }
                    }
                }
            }

            return caseOfficers;
        }

        /// <summary>
        /// A straight field-by-field copy of the control record into a new CrashLocation, with no
        /// trimming, defaulting or validation. The intersecting-street and route fields map onto
        /// the Intersecting and Highway properties, and the landmark and node fields onto the
        /// relative-location properties.
        /// </summary>
        private CrashLocation GetCrashLocation(ACtrl controlRecord)
        {
            return new CrashLocation()
            {
                Jur = controlRecord.Jur,
                City = controlRecord.City,
                State = controlRecord.State,
                Zip = controlRecord.Zip,
                SiteNum = controlRecord.SiteNum,
                LocationName = controlRecord.Location,

                OnRampYN = controlRecord.OnRampFromTo,

                StreetNum = controlRecord.StreetNum,
                StreetPreDir = controlRecord.StreetPreDir,
                StreetName = controlRecord.StreetName,
                StreetPostDir = controlRecord.StreetPostDir,
                StreetSuf = controlRecord.StreetSuf,
                StreetApt = controlRecord.StreetApt,

                StreetNumIntersecting = controlRecord.IntersectStreetNum,
                StreetPreDirIntersecting = controlRecord.IntersectStreetPreDir,
                StreetNameIntersecting = controlRecord.IntersectStreetName,
                StreetPostDirIntersecting = controlRecord.IntersectStreetPostDir,
                StreetSufIntersecting = controlRecord.IntersectStreetSuf,
                StreetAptIntersecting = controlRecord.IntersectStreetApt,

                HighwayID = controlRecord.IntersectRouteNum,
                HighwayDirectionCode = controlRecord.IntersectRouteDir,

                StreetTotalLanesQuantity = controlRecord.NumofLanes,

                Zone = controlRecord.Zone,
                Latitude = controlRecord.Latitude,
                Longitude = controlRecord.Longitude,

                RelLocDistance = controlRecord.Distance,
                NearestLandmarkName = controlRecord.FromNearestLandmark,
                NearestMileMarker = controlRecord.FromNearestMileMarker,
                NearestNode = controlRecord.ToNode,
                BetweenNode1 = controlRecord.BetweenNode1,
                BetweenNode2 = controlRecord.BetweenNode2
            };
        }

        /// <summary>
        /// Makes two passes over the case's involvement records. The first pass decides which units
        /// exist and what type each is, keyed by vehicle number. The second builds one CrashUnit
        /// per key by rescanning the full record list for that key. Records with an empty VehNum or
        /// an involvement code other than O, I, E or B never create a unit.
        /// </summary>
        private List<CrashUnit> GetCrashUnits(string caseNumber)
        {
            var crashUnits = new List<CrashUnit>();

            // Opened only for the duration of this method. GetCrashWitnesses opens the same file
            // again for its own read.
            using (var accinvldDALC = new AccInvldDALC(_quasaLin.DataFilePath(ConstantCtree.ACCINVLD)))
            {
                var involvementRecord = new AccInvld() { AutoTrimFields = true, AccidentNum = caseNumber };
                // The new record acts as a search key carrying only AccidentNum. Every record that
                // GetList returns is read several times below, by the unit passes and by the
                // helpers that receive the list.
                var accinvldRecords = accinvldDALC.GetList(involvementRecord, 0);

                // Only the search-key record is disposed. The rest of the method works from
                // accinvldRecords.
                involvementRecord.Dispose();
                involvementRecord = null;

                // Maps vehicle number to the unit type, stored as the enum's integer in string
                // form. Because it is a SortedList with string keys, units come out in string
                // order, so vehicle numbers "1", "10" and "2" are emitted in the order 1, 10, 2.
                var units = new SortedList<string, string>();
                foreach (AccInvld accInvld in accinvldRecords)
                {
                    accInvld.AutoTrimFields = true;
                    var unitTypeValue = string.Empty;
                    var unitNumber = accInvld.VehNum; //key
                    // Records without a vehicle number, such as the witness rows handled
                    // elsewhere, are skipped before the type is examined.
                    if (!string.IsNullOrEmpty(unitNumber))
                    {
                        switch (accInvld.InvolvedType)
                        {
                            case "O":
                            case "I": //this is an owned thing for a person
                                unitTypeValue = ((int)enCrashUnitType.MotorVehicle).ToString();
                                break;

                            case "E":
                                unitTypeValue = ((int)enCrashUnitType.Pedestrian).ToString();
                                break;

                            case "B":
                                unitTypeValue = ((int)enCrashUnitType.Property).ToString();
                                break;

                            // This continue skips to the next record, so an unlisted code such as
                            // W or P cannot create a unit. For example, a record with VehNum "2"
                            // and code P creates nothing on its own, but it is still picked up as
                            // a person once unit "2" exists.
                            default:
                                continue;
                        }

                        // The first record seen for a vehicle number fixes its type, and later
                        // records with the same number do not change it. If unit "1" first appears
                        // as E and then as O, it stays a pedestrian unit.
                        if (!units.ContainsKey(unitNumber))
                        {
                            units.Add(unitNumber, unitTypeValue);
                        }
                    }
                }

                // The second pass. Every motor-vehicle, pedestrian and property unit gets a new
                // random GUID, so the same case extracted twice yields different unit GUIDs.
                foreach (var unit in units)
                {
                    var crashUnit = new CrashUnit();
                    crashUnit.CrUnitGUID = Guid.NewGuid();

                    // Turns the integer string stored in the first pass back into the enum. This
                    // only succeeds because the first pass wrote nothing but enum integers.
                    crashUnit.UnitType = (enCrashUnitType)int.Parse(unit.Value);
                    crashUnit.StateFormUnitNumber = unit.Key;

                    // Only the three types written in the first pass can reach this switch, so
                    // every unit that exists is added to crashUnits in exactly one of the cases.
                    switch (crashUnit.UnitType)
                    {
                        case enCrashUnitType.MotorVehicle:
                            var crashVehicle = new CrashVehicle();

                            foreach (AccInvld accInvld in accinvldRecords)
                            {
                                accInvld.AutoTrimFields = true;
                                if (accInvld.VehNum == unit.Key)
                                {
                                    if (accInvld.InvolvedType == "O" || accInvld.InvolvedType == "I")
                                    {
                                        crashVehicle.InsuranceCompanyName = accInvld.InsuranceCo;
                                        crashVehicle.InsurancePolicyID = accInvld.PolicyNum;
                                    }
                                }
                            }

                            // People come from the records marked OwnerRecord "A" for this
                            // vehicle. Owners come from records marked "B" whose PersonNum equals
                            // this vehicle number, as filtered in GetVehicleOwners.
                            crashVehicle.Persons = GetCrashPersonsInvolved(caseNumber, unit.Key, accinvldRecords);
                            crashVehicle.Owners = GetVehicleOwners(caseNumber, unit.Key, accinvldRecords);

                            crashUnit.Vehicle = crashVehicle;
                            crashUnits.Add(crashUnit);
                            break;

                        case enCrashUnitType.Pedestrian:
                            // A pedestrian unit carries a single CrashPerson taken from the first
                            // E record with this vehicle number. If there is none, Person is left
                            // unset but the unit is still added.
                            foreach (AccInvld accInvld in accinvldRecords)
                            {
                                accInvld.AutoTrimFields = true;
                                if (accInvld.VehNum == unit.Key && accInvld.InvolvedType == "E")
                                {
                                    crashUnit.Person = GetCrashPerson(accInvld);
                                    // This break leaves the foreach, not the switch, so later E
                                    // records for the same unit are ignored.
                                    break;
                                }
                            }
                            crashUnits.Add(crashUnit);
                            break;

                        // A property unit is modelled as a vehicle holding the last B record's
                        // insurance and the people involved. Unlike a motor vehicle, it gets no
                        // Owners list.
                        case enCrashUnitType.Property:
                            var vehicle = new CrashVehicle();
                            foreach (AccInvld accInvld in accinvldRecords)
                            {
                                accInvld.AutoTrimFields = true;
                                if (accInvld.VehNum == unit.Key && accInvld.InvolvedType == "B")
                                {
                                    vehicle.InsuranceCompanyName = accInvld.InsuranceCo;
                                    vehicle.InsurancePolicyID = accInvld.PolicyNum;
                                }
                            }

                            vehicle.Persons = GetCrashPersonsInvolved(caseNumber, unit.Key, accinvldRecords);

                            crashUnit.Vehicle = vehicle;
                            crashUnits.Add(crashUnit);
                            break;
                    }
                }
            }

            return crashUnits;
        }

        /// <summary>
        /// Witnesses are read separately from the units, with their own ACCINVLD query for the
        /// case. They are not tied to a vehicle and may have an empty VehNum.
        /// </summary>
        private List<CrashPersonInvolved> GetCrashWitnesses(string caseNumber)
        {
            var witnesses = new List<CrashPersonInvolved>();
            using (var accinvldDALC = new AccInvldDALC(_quasaLin.DataFilePath(ConstantCtree.ACCINVLD)))
            {
                var involvementRecord = new AccInvld() { AutoTrimFields = true, AccidentNum = caseNumber };
                var accinvldRecords = accinvldDALC.GetList(involvementRecord, 0);

                involvementRecord.Dispose();
                involvementRecord = null;

                foreach (AccInvld accInvld in accinvldRecords)
                {
                    accInvld.AutoTrimFields = true;
                    // A witness needs both the W code and a non-empty PersonNum. A W row without a
                    // person number is dropped.
                    if (!string.IsNullOrEmpty(accInvld.PersonNum) && accInvld.InvolvedType == "W")
                    {
                        witnesses.Add(GetCrashPersonInvolved(caseNumber, accInvld));
                    }
                }
            }
            return witnesses;
        }

        /// <summary>
        /// Maps one involvement record to a CrashPersonInvolved. It covers the SSN, type code,
        /// name, birth data, licence, injury, vehicle number and address, then builds a contact
        /// list from RMSCONT rows, home and work phones, and optionally citations. The SSN and DOB
        /// fields are written back onto the record itself, so those changes remain visible to any
        /// later code reading the same shared list object.
        /// </summary>
        private CrashPersonInvolved GetCrashPersonInvolved(string caseNumber, AccInvld involvementRecord)
        {
            var personInvolved = new CrashPersonInvolved();

            // The raw SSN is kept before blanking because the RMSCONT lookup below must use the
            // stored value, prefix and all. A stored SSN of "000123456" is reported as empty, but
            // contacts are still searched with "000123456". StartsWith is called on the field
            // directly, so a null SSN throws here.
            var rawSSN = involvementRecord.SSN;
            if (involvementRecord.SSN.StartsWith("000"))
            {
                involvementRecord.SSN = string.Empty;
            }

            personInvolved.SSN = involvementRecord.SSN;

            switch (involvementRecord.InvolvedType)
            {
                case "O":
                    personInvolved.PersonInvolvementTypeCode = ((int)CrashPersonInvolvementType.VehicleOwner).ToString(); //Owner
                    break;

                case "P":
                    personInvolved.PersonInvolvementTypeCode = ((int)CrashPersonInvolvementType.Driver).ToString(); //Driver
                    break;
                case "B":
                    personInvolved.PersonInvolvementTypeCode = ((int)CrashPersonInvolvementType.PropertyOwner).ToString(); //Business
                    break;
                case "E":
                    personInvolved.PersonInvolvementTypeCode = ((int)CrashPersonInvolvementType.Pedestrian).ToString(); //Pedestrian
                    break;
                case "W":
                    personInvolved.PersonInvolvementTypeCode = ((int)CrashPersonInvolvementType.Witness).ToString(); //Witness
                    break;
                case "I":
                    personInvolved.PersonInvolvementTypeCode = ((int)CrashPersonInvolvementType.VehicleOwner).ToString(); //Insured
                    break;
            }

            personInvolved.PersonNumber = involvementRecord.PersonNum;

            personInvolved.LastName = involvementRecord.LastName;
            personInvolved.FirstName = involvementRecord.FirstName;
            personInvolved.MiddleName = involvementRecord.MiddleName;
            personInvolved.NameQual = involvementRecord.NameQual;

            // An all-zero date of birth is treated as missing. Otherwise the first four characters
            // become the birth-year text, so "19850312" gives BirthYearText "1985", and a DOB
            // shorter than four characters sets no year.
            if (involvementRecord.DOB == "00000000")
            {
                involvementRecord.DOB = string.Empty;
            }
            personInvolved.DOB = involvementRecord.DOB;
            if (!string.IsNullOrEmpty(involvementRecord.DOB) && involvementRecord.DOB.Length >= 4)
            {
                personInvolved.BirthYearText = involvementRecord.DOB.Substring(0, 4);
            }

            personInvolved.Age = involvementRecord.Age;

            personInvolved.Sex = involvementRecord.Sex;

            personInvolved.LicenseNum = involvementRecord.LicenseNum;
            personInvolved.LicenseState = involvementRecord.LicenseState;
            personInvolved.DriverLicenseClassCode = involvementRecord.LicenseClass;

            personInvolved.InjurySeverityCode = involvementRecord.InjuredYNFatal;
            personInvolved.VehicleNumber = involvementRecord.VehNum;

            // The address fields are assigned directly onto PersonAddress, so this relies on a new
            // CrashPersonInvolved already holding an address object. The record's fields are
            // copied even when they are empty.
            personInvolved.PersonAddress.Jurisdiction = involvementRecord.Jur;
            personInvolved.PersonAddress.City = involvementRecord.City;
            personInvolved.PersonAddress.State = involvementRecord.State;
            personInvolved.PersonAddress.Zip = involvementRecord.Zip;
            personInvolved.PersonAddress.StreetNum = involvementRecord.StreetNum;
            personInvolved.PersonAddress.StreetPreDir = involvementRecord.StreetPreDir;
            personInvolved.PersonAddress.StreetName = involvementRecord.StreetName;
            personInvolved.PersonAddress.StreetSuf = involvementRecord.StreetSuf;
            personInvolved.PersonAddress.StreetPostDir = involvementRecord.StreetPostDir;
            personInvolved.PersonAddress.StreetApt = involvementRecord.StreetApt;

            // Contacts are looked up only when the raw SSN has something other than whitespace.
            // The RMSCONT search key is the case number, the crash case type as an integer string
            // and the raw SSN, so a person with no SSN gets only the phone numbers taken from the
            // record.
            if (!string.IsNullOrWhiteSpace(rawSSN) == true)
            {
                //contact information
                using (var rmsContDALC = new RMSContDALC(_quasaLin.DataFilePath(ConstantRms.RMSCONT)))
                {
                    var contactRecord = new RMSCont { AutoTrimFields = true };
                    contactRecord.CaseNumber = caseNumber;
                    contactRecord.CaseType = ((int)CaseType.Crash).ToString();
                    contactRecord.SSN = rawSSN; //I want the first three characters to be included

                    var contactRecords = rmsContDALC.GetList(contactRecord, 0);
                    foreach (RMSCont rmsCont in contactRecords)
                    {
                        rmsCont.AutoTrimFields = true;
                        var contactInformation = new CrashContactInformation();
                        contactInformation.InfoType = rmsCont.InfoType;
                        contactInformation.ContactInfo = rmsCont.ContactInfo;
                        contactInformation.PhoneExt = rmsCont.PhoneExt;
                        contactInformation.ContactInformationGUID = rmsCont.ContactID;
                        personInvolved.ContactInformationList.Add(contactInformation);
                        contactInformation = null;
                    }
                }
            }

            // The home phone is added only if no contact with the residence-telephone type value
            // and the same number is already in the list. If RMSCONT already returned that number
            // under that type, it is not added twice, but the same number under a different type
            // is still added.
            if (!string.IsNullOrEmpty(involvementRecord.HomeTel))
            {
                var rmsContItem = new CrashContactInformation();
                rmsContItem.InfoType = EnumExtensions.GetAttribute<ContactInfoType>(PerformEnumerationAttributeField.Value, ContactInfoType.TelephoneResidence);
                rmsContItem.ContactInfo = involvementRecord.HomeTel;

                //Avoid duplicate contact Infotypes
                bool duplicate = false;
                // This scan covers the RMSCONT entries loaded above. The work-phone check further
                // down also sees the home phone added here, though the two never match each other
                // because their types differ.
                foreach (CrashContactInformation rmsContTest in personInvolved.ContactInformationList)
                {
                    if (rmsContTest.InfoType == EnumExtensions.GetAttribute<ContactInfoType>(PerformEnumerationAttributeField.Value, ContactInfoType.TelephoneResidence) && rmsContTest.ContactInfo == involvementRecord.HomeTel)
                    {
                        duplicate = true;
                        break;
                    }
                }
                if (!duplicate)
                {
                    personInvolved.ContactInformationList.Add(rmsContItem);
                }
            }

            // Same duplicate check as for the home phone, but for the work-telephone type value.
            if (!string.IsNullOrEmpty(involvementRecord.WorkTel))
            {
                var rmsContItem = new CrashContactInformation();
                rmsContItem.InfoType = EnumExtensions.GetAttribute<ContactInfoType>(PerformEnumerationAttributeField.Value, ContactInfoType.TelephoneWork);
                rmsContItem.ContactInfo = involvementRecord.WorkTel;

                //Avoid duplicate contact Infotypes
                bool duplicate = false;
                foreach (CrashContactInformation rmsContTest in personInvolved.ContactInformationList)
                {
                    if (rmsContTest.InfoType == EnumExtensions.GetAttribute<ContactInfoType>(PerformEnumerationAttributeField.Value, ContactInfoType.TelephoneWork) && rmsContTest.ContactInfo == involvementRecord.WorkTel)
                    {
                        duplicate = true;
                        break;
                    }
                }
                if (!duplicate)
                {
                    personInvolved.ContactInformationList.Add(rmsContItem);
                }
            }

            // && binds tighter than ||, so a driver record is created when Citation2 is set, or
            // when Citation1 is set and the record is an A owner record. For example, a record
            // marked B with only Citation1 gets no Driver, while any record with Citation2 gets
            // one.
            if ((involvementRecord.OwnerRecord == "A" && !string.IsNullOrEmpty(involvementRecord.Citation1)) || !string.IsNullOrEmpty(involvementRecord.Citation2))
            {
                //Driver violation info
                var person = new CrashPersonDriver();
                var violations = new List<CrashViolation>();

                // Inside the block both citations are checked independently, so a B record that
                // entered only because of Citation2 still gets Citation1 added if it is present.
                // The violations keep the order Citation1, then Citation2.
                if (!string.IsNullOrEmpty(involvementRecord.Citation1))
                {
                    var violation = new CrashViolation();
                    violation.CitationNum = involvementRecord.Citation1;
                    violations.Add(violation);
                }
                if (!string.IsNullOrEmpty(involvementRecord.Citation2))
                {
                    var violation = new CrashViolation();
                    violation.CitationNum = involvementRecord.Citation2;
                    violations.Add(violation);
                }
                person.Violations = violations;

                personInvolved.Driver = person;
            }
            return personInvolved;
        }

        /// <summary>
        /// Builds the lighter CrashPerson used for pedestrian units and for individual owners. It
        /// blanks the SSN and DOB the same way as GetCrashPersonInvolved, but sets no type code,
        /// injury or vehicle number, adds no citations, and builds a new address only when the
        /// record has a street name.
        /// </summary>
        private CrashPerson GetCrashPerson(AccInvld involvementRecord)
        {
            var personInvolved = new CrashPerson();

            var rawSSN = involvementRecord.SSN; //I want the first three characters to be included
            if (involvementRecord.SSN.StartsWith("000"))
            {
                involvementRecord.SSN = string.Empty;
            }
            personInvolved.SSN = involvementRecord.SSN;

            personInvolved.PersonNumber = involvementRecord.PersonNum;

            personInvolved.LastName = involvementRecord.LastName;
            personInvolved.FirstName = involvementRecord.FirstName;
            personInvolved.MiddleName = involvementRecord.MiddleName;
            personInvolved.NameQual = involvementRecord.NameQual;

            if (involvementRecord.DOB == "00000000")
            {
                involvementRecord.DOB = string.Empty;
            }
            personInvolved.DOB = involvementRecord.DOB;
            if (!string.IsNullOrEmpty(involvementRecord.DOB) && involvementRecord.DOB.Length >= 4)
            {
                personInvolved.BirthYearText = involvementRecord.DOB.Substring(0, 4);
            }

            personInvolved.Age = involvementRecord.Age;

            personInvolved.Sex = involvementRecord.Sex;

            personInvolved.LicenseNum = involvementRecord.LicenseNum;
            personInvolved.LicenseState = involvementRecord.LicenseState;
            // The person number is used as the order index, as it also is in GetCrashOrganization.
            personInvolved.OrderIndex = involvementRecord.PersonNum;
            // With no street name, no address is built and PersonAddress is left as the new
            // CrashPerson holds it, even if the city or zip fields are filled.
            if (!string.IsNullOrEmpty(involvementRecord.StreetName))
            {
                var address = new CrashLocation();
                address.Jurisdiction = involvementRecord.Jur;
                address.City = involvementRecord.City;
                address.State = involvementRecord.State;
                address.Zip = involvementRecord.Zip;
                address.StreetNum = involvementRecord.StreetNum;
                address.StreetPreDir = involvementRecord.StreetPreDir;
                address.StreetName = involvementRecord.StreetName;
                address.StreetSuf = involvementRecord.StreetSuf;
                address.StreetPostDir = involvementRecord.StreetPostDir;
                address.StreetApt = involvementRecord.StreetApt;

                personInvolved.PersonAddress = address;
            }

            // Unlike GetCrashPersonInvolved, this check uses IsNullOrEmpty, so an SSN of only
            // spaces still triggers the RMSCONT lookup. The case number is taken from the record's
            // own AccidentNum.
            if (!string.IsNullOrEmpty(rawSSN) == true)
            {
                //contact information
                using (var rmsContDALC = new RMSContDALC(_quasaLin.DataFilePath(ConstantRms.RMSCONT)))
                {
                    var contactRecord = new RMSCont { AutoTrimFields = true, CaseNumber = involvementRecord.AccidentNum, CaseType = ((int)CaseType.Crash).ToString(), SSN = rawSSN };

                    var contactRecords = rmsContDALC.GetList(contactRecord, 0);
                    foreach (RMSCont rmsCont in contactRecords)
                    {
                        rmsCont.AutoTrimFields = true;
                        var contactInformation = new CrashContactInformation();
                        contactInformation.InfoType = rmsCont.InfoType;
                        contactInformation.ContactInfo = rmsCont.ContactInfo;
                        contactInformation.PhoneExt = rmsCont.PhoneExt;
                        contactInformation.ContactInformationGUID = rmsCont.ContactID;
                        personInvolved.ContactInformationList.Add(contactInformation);
                        contactInformation = null;
                    }
                }
            }

            // Home and work phones are de-duplicated against the RMSCONT contacts exactly as in
            // GetCrashPersonInvolved.
            if (!string.IsNullOrEmpty(involvementRecord.HomeTel))
            {
                var rmsContItem = new CrashContactInformation();
                rmsContItem.InfoType = EnumExtensions.GetAttribute<ContactInfoType>(PerformEnumerationAttributeField.Value, ContactInfoType.TelephoneResidence);
                rmsContItem.ContactInfo = involvementRecord.HomeTel;

                //Avoid duplicate contact Infotypes
                bool duplicate = false;
                foreach (CrashContactInformation rmsContTest in personInvolved.ContactInformationList)
                {
                    if (rmsContTest.InfoType == EnumExtensions.GetAttribute<ContactInfoType>(PerformEnumerationAttributeField.Value, ContactInfoType.TelephoneResidence) && rmsContTest.ContactInfo == involvementRecord.HomeTel)
                    {
                        duplicate = true;
                        break;
                    }
                }
                if (!duplicate)
                {
                    personInvolved.ContactInformationList.Add(rmsContItem);
                }
            }

            if (!string.IsNullOrEmpty(involvementRecord.WorkTel))
            {
                var rmsContItem = new CrashContactInformation();
                rmsContItem.InfoType = EnumExtensions.GetAttribute<ContactInfoType>(PerformEnumerationAttributeField.Value, ContactInfoType.TelephoneWork);
                rmsContItem.ContactInfo = involvementRecord.WorkTel;

                //Avoid duplicate contact Infotypes
                bool duplicate = false;
                foreach (CrashContactInformation rmsContTest in personInvolved.ContactInformationList)
                {
                    if (rmsContTest.InfoType == EnumExtensions.GetAttribute<ContactInfoType>(PerformEnumerationAttributeField.Value, ContactInfoType.TelephoneWork) && rmsContTest.ContactInfo == involvementRecord.WorkTel)
                    {
                        duplicate = true;
                        break;
                    }
                }
                if (!duplicate)
                {
                    personInvolved.ContactInformationList.Add(rmsContItem);
                }
            }

            return personInvolved;
        }

        /// <summary>
        /// Maps a B owner record to an organization. The SSN field is used only as a contact lookup
        /// key and is never blanked or copied onto the result. Only the work phone is added from
        /// the record, with no home phone.
        /// </summary>
        private CrashOrganization GetCrashOrganization(AccInvld involvementRecord)
        {
            var organization = new CrashOrganization();

            var rawSSN = involvementRecord.SSN; //I want the first three characters to be included

            organization.OrderIndex = involvementRecord.PersonNum;
            // The four name fields are joined with no separator, so LastName "North" and FirstName
            // "Supply" give "NorthSupply". A null part adds nothing under string concatenation.
            organization.OrganizationName = involvementRecord.LastName + involvementRecord.FirstName + involvementRecord.MiddleName + involvementRecord.NameQual;

            if (!string.IsNullOrEmpty(involvementRecord.StreetName))
            {
                var address = new CrashLocation();
                address.Jurisdiction = involvementRecord.Jur;
                address.City = involvementRecord.City;
                address.State = involvementRecord.State;
                address.Zip = involvementRecord.Zip;
                address.StreetNum = involvementRecord.StreetNum;
                address.StreetPreDir = involvementRecord.StreetPreDir;
                address.StreetName = involvementRecord.StreetName;
                address.StreetSuf = involvementRecord.StreetSuf;
                address.StreetPostDir = involvementRecord.StreetPostDir;
                address.StreetApt = involvementRecord.StreetApt;

                organization.Address = address;
            }

            // The organization's contact rows are looked up by case number, the crash case type
            // and the raw SSN value, whatever it holds.
            if (!string.IsNullOrEmpty(rawSSN) == true)
            {
                using (var rmsContDALC = new RMSContDALC(_quasaLin.DataFilePath(ConstantRms.RMSCONT)))
                {
                    var contactRecord = new RMSCont { AutoTrimFields = true, CaseNumber = involvementRecord.AccidentNum, CaseType = ((int)CaseType.Crash).ToString(), SSN = rawSSN };
                    var contactRecords = rmsContDALC.GetList(contactRecord, 0);
                    foreach (RMSCont rmsCont in contactRecords)
                    {
                        rmsCont.AutoTrimFields = true;
                        var contactInformation = new CrashContactInformation();
                        contactInformation.InfoType = rmsCont.InfoType;
                        contactInformation.ContactInfo = rmsCont.ContactInfo;
                        contactInformation.PhoneExt = rmsCont.PhoneExt;
                        contactInformation.ContactInformationGUID = rmsCont.ContactID;
                        organization.ContactInformationList.Add(contactInformation);
                        contactInformation = null;
                    }
                }
            }

            // Added unless a work-telephone entry with the same number already came from RMSCONT.
            if (!string.IsNullOrEmpty(involvementRecord.WorkTel))
            {
                var rmsContItem = new CrashContactInformation();
                rmsContItem.InfoType = EnumExtensions.GetAttribute<ContactInfoType>(PerformEnumerationAttributeField.Value, ContactInfoType.TelephoneWork);
                rmsContItem.ContactInfo = involvementRecord.WorkTel;

                //Avoid duplicate contact Infotypes
                bool duplicate = false;
                foreach (CrashContactInformation rmsContTest in organization.ContactInformationList)
                {
                    if (rmsContTest.InfoType == EnumExtensions.GetAttribute<ContactInfoType>(PerformEnumerationAttributeField.Value, ContactInfoType.TelephoneWork) && rmsContTest.ContactInfo == involvementRecord.WorkTel)
                    {
                        duplicate = true;
                        break;
                    }
                }
                if (!duplicate)
                {
                    organization.ContactInformationList.Add(rmsContItem);
                }
            }
            return organization;
        }

        /// <summary>
        /// Owners are the records marked OwnerRecord "B" whose PersonNum equals the given vehicle
        /// number. A B-coded record becomes an organization and an I-coded one a person, and any
        /// other code is ignored. Owners keep the order of the record list.
        /// </summary>
        private List<CrashEntity> GetVehicleOwners(string caseNumber, string unitNumber, List<AccInvld> accinvldRecords)
        {
            var owners = new List<CrashEntity>();
            foreach (AccInvld accInvld in accinvldRecords)
            {
                accInvld.AutoTrimFields = true;
                if (accInvld.OwnerRecord == "B" && accInvld.PersonNum == unitNumber)
                {
                    switch (accInvld.InvolvedType)
                    {
                        case "B":
                            var owner1 = GetCrashOrganization(accInvld);
                            owners.Add(owner1);
                            break;

                        case "I":
                            var owner2 = GetCrashPerson(accInvld);
                            owners.Add(owner2);
                            break;
                    }
                }
            }
            return owners;
        }

        private List<CrashPersonInvolved> GetCrashPersonsInvolved(string caseNumber, string unitNumber, List<AccInvld> accinvldRecords)
        {
            var vehmainList = new List<CrashPersonInvolved>();
            foreach (AccInvld accInvld in accinvldRecords)
            {
                accInvld.AutoTrimFields = true;
                if (accInvld.OwnerRecord == "A" && accInvld.VehNum == unitNumber && accInvld.InvolvedType != "W")
                {
                    var generic = false;
                    switch (accInvld.InvolvedType)
                    {
                        case "O":
                            generic = true;
                            break;

                        case "P":
                            generic = true;
                            break;

                        case "E":
                            generic = true;
                            break;

                        case "B":
                            generic = true;
                            break;
                    }

                    // A record whose code is outside the four cases leaves generic false and is
                    // skipped without error.
                    if (generic == true)
                    {
                        vehmainList.Add(GetCrashPersonInvolved(caseNumber, accInvld));
                    }
                }
            }

            return vehmainList;

        }
    }
}
