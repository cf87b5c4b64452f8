/*
 * Reads calendar data for fire, EMS, permit, training, equipment and dispatch records from two
 * kinds of store: SQL views and stored procedures reached through IRepository objects, and record
 * files opened through DALC classes at paths that QuasaLin resolves. The constructor builds
 * connection strings for one agency from the installation config and then creates the
 * repositories, sharing one repository object wherever two systems resolve to the same string.
 * Maps from codes to descriptions, units and personnel are loaded from views on first use and kept
 * on the instance. Those maps fill description and name columns in the result rows. Public methods
 * take a date range and an agency code, turn the dates into procedure parameters or eight-digit
 * search keys, and return DataSets, dictionaries or lists of calendar objects. Several methods
 * fold adjacent rows that share a key into one object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text;
using QuaveVik.Zalvero.Common.Data;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using Zalvero.DataAccess.Calendar.BaseClasses;
using Course = Zalvero.DataAccess.Calendar.BaseClasses.Course;

namespace Zalvero.DataAccess.Calendar
{
    /// <summary>
    /// Data access layer for Calendar
    /// </summary>
    public class CalendarDAL
    {
        /// <summary>
        /// Dashed date format used for every stored-procedure date parameter. The record-file scans
        /// use the undashed yyyyMMdd form instead, because their keys are compared as eight-digit
        /// strings.
        /// </summary>
        const string dateFormat = "yyyy-MM-dd";

        /// <summary>
        /// One repository per system, all created in CreateRepositories. After construction,
        /// several fields can refer to the same object: EMS shares FMS when their strings match,
        /// and personnel, security and admin reuse any repository already built for an identical
        /// string. _adminRepository stays null when no admin database name is configured.
        /// </summary>
        private IRepository _systemFMSRepository;
        private IRepository _commonRepository;
        private IRepository _systemMPSRepository;
        private IRepository _systemEMSRepository;
        private IRepository _personnelRepository;
        private IRepository _adminRepository;
        private IRepository _securityRepository;
        /// <summary>
        /// Filled by BuildConnectStrings. Each string stays empty when its system is not found in
        /// the configuration. CreateRepository compares these by value to decide which repositories
        /// are shared, so they must be set before any repository is created.
        /// </summary>
        private string _FmsConnectString = string.Empty;
        private string _cmnConnectString = string.Empty;
        private string _mspConnectString = string.Empty;
        private string _emsConnectString = string.Empty;
        private string _AdminConnectString = string.Empty;
        private string _personnelConnectString = string.Empty;
        private string _securityConnectString = string.Empty;

        /// <summary>
        /// Lazy caches of code-to-description maps. Each is null until its Load method first runs
        /// and is not rebuilt after that, except _firePersonnel, which GetFirePersonnel clears on
        /// every call.
        /// </summary>
        private Dictionary<string, string> _complaintTypes;
        private Dictionary<string, string> _incidentTypes;
        private Dictionary<string, string> _inspectionTypes;
        private Dictionary<string, string> _permitTypes;
        private Dictionary<string, string> _permitActivityTypes;
        private Dictionary<string, string> _vehicleTrackTypes;
        private Dictionary<string, string> _violationActivityTypes;
        private Dictionary<string, string> _violationTypes;
        private Dictionary<string, FirePerson> _firePersonnel;
        private Dictionary<string, FireUnit> _fireUnits;
        /// <summary>
        /// Read by BuildConnectStrings and GetConnectStringBySystem, so it must be assigned before
        /// either runs.
        /// </summary>
        private QuaveVik.Zalvero.InstallationConfig.installationConfig _installationConfig;
        private string _agency;
        /// <summary>
        /// Resolves data file paths by name (PRMTCTRL, PRMTACT, FMTABLES, FFCODES, COURSE,
        /// TRAINREC, CCODES) for every record-file scan in the class.
        /// </summary>
        private QuaveVik.Zalvero.Common.QuasaLin _quasaLin;

        /// <summary>
        /// Initializes a new instance of the <see cref="CalendarDAL"/> class.
        /// </summary>
        /// <param name="agency">The agency.</param>
        /// <param name="installConfig">The install configuration.</param>
        /// <param name="fmsExePath">The FMS exe path.</param>
        public CalendarDAL(string agency, QuaveVik.Zalvero.InstallationConfig.installationConfig installConfig, string fmsExePath)
        {
            this._agency = agency;
            this._installationConfig = installConfig;
            // Built from the FMS executable path. Every DataFilePath call in the permit, course
            // and training scans goes through this instance.
            this._quasaLin = new QuaveVik.Zalvero.Common.QuasaLin(fmsExePath);

            // The order is required: CreateRepositories reads every connection string, and
            // CreateRepository decides sharing by comparing against them. Both methods return true
            // in every path, and their results are not checked here.
            this.BuildConnectStrings(agency);
            this.CreateRepositories();
        }

        /// <summary>
        /// Gets the connect string by system.
        /// </summary>
        /// <param name="system">The system.</param>
        /// <returns></returns>
        private string GetConnectStringBySystem(string system)
        {
            // Returns the string for the first configured database whose upper-cased System equals
            // the argument exactly. The argument therefore has to be upper-case already, as MPS
            // and EMS are at the two call sites. With no match, the empty string comes back.
            string connectString = string.Empty;

            foreach (QuaveVik.Zalvero.InstallationConfig.Database db in this._installationConfig.Databases)
            {
                // Only db.System is upper-cased, so a lower-case argument such as mps could never
                // match.
                if (db.System.ToUpper() == system)
                {
                    // Every connection string in the class has the same Host, ServerDSN, User ID
                    // and Password layout. Only the server and the DSN vary between systems.
                    connectString = "Host=" + db.Server + ";ServerDSN=" + db.Name + ";User ID=software;Password=YOUR_PASSWORD;";
                    break;
                }
            }

            return connectString;
        }

        /// <summary>
        /// Builds the connect strings.
        /// </summary>
        /// <param name="agency">The agency.</param>
        /// <returns></returns>
        private bool BuildConnectStrings(string agency)
        {
            // The common string is always built from CommonDatabase. The FMS, personnel, security
            // and admin strings come from the first FMS entry for this agency, and they stay empty
            // when no entry matches.
            bool retVal = false;

            this._cmnConnectString = "Host=" + this._installationConfig.CommonDatabase.Server + ";ServerDSN=" + this._installationConfig.CommonDatabase.Name + ";User ID=software;Password=YOUR_PASSWORD;";
            
            foreach (QuaveVik.Zalvero.InstallationConfig.ZalveroSystem system in this._installationConfig.Systems)
            {
                // The system name is compared without regard to case, because it is upper-cased
                // first. AgencyCode is compared exactly as given, so case and padding must match
                // the agency argument.
                if (system.System.ToUpper() == "FMS" && system.AgencyCode == agency)
                {
                    // The personnel and security databases are nested in the same system entry, so
                    // they follow the agency as the FMS database does.
                    this._FmsConnectString = "Host=" + system.Server + ";ServerDSN=" + system.Database + ";User ID=software;Password=YOUR_PASSWORD;";
                    this._personnelConnectString = "Host=" + system.PersonnelDatabase.Server + ";ServerDSN=" + system.PersonnelDatabase.Name + ";User ID=software;Password=YOUR_PASSWORD;";
                    this._securityConnectString = "Host=" + system.SecurityDatabase.Server + ";ServerDSN=" + system.SecurityDatabase.Name + ";User ID=software;Password=YOUR_PASSWORD;";
                    // The admin database is optional. An empty admin name leaves
                    // _AdminConnectString empty, and CreateRepositories then leaves
                    // _adminRepository null.
                    if (!string.IsNullOrEmpty(system.AdminDatabase.Name))
                    {
                        this._AdminConnectString = "Host=" + system.AdminDatabase.Server + ";ServerDSN=" + system.AdminDatabase.Name + ";User ID=software;Password=YOUR_PASSWORD;";
                    }
                    // The first matching FMS entry wins. Later entries for the same agency are
                    // ignored.
                    break;
                }
            }

            // MPS and EMS are looked up in the Databases list rather than the Systems list, so
            // they do not depend on the agency argument.
            this._mspConnectString = this.GetConnectStringBySystem("MPS");
            this._emsConnectString = this.GetConnectStringBySystem("EMS");

            // No path sets false, so a caller cannot detect a missing system from this value.
            // Missing systems show up only as empty connection strings.
            retVal = true;
            return retVal;
        }

        /// <summary>
        /// Creates the repositories.
        /// </summary>
        /// <returns></returns>
        private bool CreateRepositories()
        {
            bool retVal = false;

            // FMS, common and MPS are each created from their own string, even when two of those
            // strings are equal. They must exist before the CreateRepository calls below, which
            // return one of them instead of opening a new repository when a string matches.
            var repFactory = new DatabaseHelperFactory();
            this._systemFMSRepository = repFactory.GetDataRepository(this._FmsConnectString, RepositoryType.Pervasive);
            this._commonRepository = repFactory.GetDataRepository(this._cmnConnectString, RepositoryType.Pervasive);
            this._systemMPSRepository = repFactory.GetDataRepository(this._mspConnectString, RepositoryType.Pervasive);
            // When the EMS string equals the FMS string, EMS shares the FMS repository object, so
            // queries to both go through a single repository.
            if (this._FmsConnectString != this._emsConnectString)
            {
                this._systemEMSRepository = repFactory.GetDataRepository(this._emsConnectString, RepositoryType.Pervasive);
            }
            else
            {
                this._systemEMSRepository = this._systemFMSRepository;
            }

            // Personnel and security may end up as the same object as FMS, MPS, EMS or common.
            // When several strings are equal, the comparison order inside CreateRepository decides
            // which object is reused.
            this._personnelRepository = this.CreateRepository(this._personnelConnectString, repFactory);
            this._securityRepository = this.CreateRepository(this._securityConnectString, repFactory);
            // The admin repository is created only when an admin string was built. Otherwise the
            // field stays null.
            if (!string.IsNullOrEmpty(this._AdminConnectString))
            {
                this._adminRepository = this.CreateRepository(this._AdminConnectString, repFactory);
            }

            // Returns true in every path. A factory failure surfaces as an exception rather than
            // as a false result.
            retVal = true;
            return retVal;
        }

        /// <summary>
        /// Creates the repository.
        /// </summary>
        /// <param name="connectString">The connect string.</param>
        /// <param name="dbh">The database helper.</param>
        /// <returns></returns>
        private IRepository CreateRepository(string connectString, DatabaseHelperFactory dbh)
        {
            // Returns an existing repository whose connection string equals connectString, checked
            // in the order FMS, MPS, EMS, common. Only when none matches does it ask the factory
            // for a new Pervasive repository. Example: a personnel database with the same host and
            // DSN as the common database, but different from FMS, MPS and EMS, makes
            // _personnelRepository the same object as _commonRepository.
            if (connectString == this._FmsConnectString)
            {
                return this._systemFMSRepository;
            }
            else if (connectString == this._mspConnectString)
            {
                return this._systemMPSRepository;
            }
            else if (connectString == this._emsConnectString)
            {
                return this._systemEMSRepository;
            }
            else if (connectString == this._cmnConnectString)
            {
                return this._commonRepository;
            }
            else
            {
                return dbh.GetDataRepository(connectString, RepositoryType.Pervasive);
            }
        }

        /// <summary>
        /// Loads the complaint types.
        /// </summary>
        private void LoadComplaintTypes()
        {
            // The dictionary is assigned before the query runs. From then on the cache is
            // non-null: a null DataSet leaves an empty map that is never reloaded, and a failing
            // Add leaves the rows added so far in place.
            if (this._complaintTypes == null)
            {
                this._complaintTypes = new Dictionary<string, string>();
                // Only the first table is read. Column 0 is the code and column 1 the description.
                DataSet results = this._commonRepository.FetchDatasetSQL("select ComplaintType, Description from vw_FireComplntTypes");
                if (results != null)
                {
                    foreach (DataRow rw in results.Tables[0].Rows)
                    {
                        // Key and value are both trimmed, so only a trimmed code finds an entry. A
                        // DBNull cell becomes an empty string through ToString. A code that
                        // appears twice makes Add throw ArgumentException.
                        this._complaintTypes.Add(this.cleanStringNulls(rw[0].ToString()).Trim(), this.cleanStringNulls(rw[1].ToString()).Trim());
                    }
                }
            }
        }

        /// <summary>
        /// Loads the incident types.
        /// </summary>
        private void LoadIncidentTypes()
        {
            // Loaded once per instance on the first description request. GetFireIncidents is the
            // caller that reaches it.
            if (this._incidentTypes == null)
            {
                this._incidentTypes = new Dictionary<string, string>();
                // Incident codes come from the common repository. GetFireIncidents passes raw cell
                // text, so it finds only codes that arrive without padding.
                DataSet results = this._commonRepository.FetchDatasetSQL("select IncidentType, Description from vw_FireIncidentTypes");
                if (results != null)
                {
                    foreach (DataRow rw in results.Tables[0].Rows)
                    {
                        // Same shape as the complaint map: trimmed code to trimmed description. A
                        // repeated code throws and leaves a partly filled cache.
                        this._incidentTypes.Add(this.cleanStringNulls(rw[0].ToString()).Trim(), this.cleanStringNulls(rw[1].ToString()).Trim());
                    }
                }
            }
        }

        /// <summary>
        /// Loads the inspection types.
        /// </summary>
        private void LoadInspectionTypes()
        {
            if (this._inspectionTypes == null)
            {
                this._inspectionTypes = new Dictionary<string, string>();
                // One inspection map serves both Inspections and ScheduledInspections for the life
                // of the instance.
                DataSet results = this._commonRepository.FetchDatasetSQL("select InspectionType, Description from vw_InspectionTypes");
                if (results != null)
                {
                    foreach (DataRow rw in results.Tables[0].Rows)
                    {
                        this._inspectionTypes.Add(this.cleanStringNulls(rw[0].ToString()).Trim(), this.cleanStringNulls(rw[1].ToString()).Trim());
                    }
                }
            }
        }

        /// <summary>
        /// Loads the permit types.
        /// </summary>
        private void LoadPermitTypes()
        {
            if (this._permitTypes == null)
            {
                this._permitTypes = new Dictionary<string, string>();
                // Reached only through GetPermitTypeDescription. The permit scans further down
                // take their type descriptions from FMTABLES records instead of this map.
                DataSet results = this._commonRepository.FetchDatasetSQL("select PermitType, Description from vw_PermitTypes");
                if (results != null)
                {
                    foreach (DataRow rw in results.Tables[0].Rows)
                    {
                        this._permitTypes.Add(this.cleanStringNulls(rw[0].ToString()).Trim(), this.cleanStringNulls(rw[1].ToString()).Trim());
                    }
                }
            }
        }

        /// <summary>
        /// Loads the permit activity types.
        /// </summary>
        private void LoadPermitActivityTypes()
        {
            if (this._permitActivityTypes == null)
            {
                this._permitActivityTypes = new Dictionary<string, string>();
                // Permit activity codes and descriptions come from their own view through the
                // common repository. A null result leaves an empty cached map.
                DataSet results = this._commonRepository.FetchDatasetSQL("select ActivityType, Description from vw_FirePrmtActTypes");
                if (results != null)
                {
                    foreach (DataRow rw in results.Tables[0].Rows)
                    {
                        this._permitActivityTypes.Add(this.cleanStringNulls(rw[0].ToString()).Trim(), this.cleanStringNulls(rw[1].ToString()).Trim());
                    }
                }
            }
        }

        /// <summary>
        /// Loads the vehicle tracking types.
        /// </summary>
        private void LoadVehicleTrackingTypes()
        {
            if (this._vehicleTrackTypes == null)
            {
                this._vehicleTrackTypes = new Dictionary<string, string>();
                // The view's columns are TrackCode and TrackDescription rather than a type and a
                // description. VehicleMaintenance uses this map, and an empty lookup there leaves
                // its row value as returned.
                DataSet results = this._commonRepository.FetchDatasetSQL("select TrackCode, TrackDescription from vw_FireVehTracking");
                if (results != null)
                {
                    foreach (DataRow rw in results.Tables[0].Rows)
                    {
                        this._vehicleTrackTypes.Add(this.cleanStringNulls(rw[0].ToString()).Trim(), this.cleanStringNulls(rw[1].ToString()).Trim());
                    }
                }
            }
        }

        /// <summary>
        /// Loads the violation activity types.
        /// </summary>
        private void LoadViolationActivityTypes()
        {
            if (this._violationActivityTypes == null)
            {
                this._violationActivityTypes = new Dictionary<string, string>();
                // The violation activity map and the violation type map are separate caches read
                // from two different views, even though both views select a ViolationType column.
                DataSet results = this._commonRepository.FetchDatasetSQL("select ViolationType, Description from vw_FireVioActTypes");
                if (results != null)
                {
                    foreach (DataRow rw in results.Tables[0].Rows)
                    {
                        this._violationActivityTypes.Add(this.cleanStringNulls(rw[0].ToString()).Trim(), this.cleanStringNulls(rw[1].ToString()).Trim());
                    }
                }
            }
        }

        /// <summary>
        /// Loads the violation types.
        /// </summary>
        private void LoadViolationTypes()
        {
            if (this._violationTypes == null)
            {
                this._violationTypes = new Dictionary<string, string>();
                // Consulted by Violations, which reads the violation code from column 1 of each
                // row.
                DataSet results = this._commonRepository.FetchDatasetSQL("select ViolationType, Description from vw_FireVioTypes");
                if (results != null)
                {
                    foreach (DataRow rw in results.Tables[0].Rows)
                    {
                        this._violationTypes.Add(this.cleanStringNulls(rw[0].ToString()).Trim(), this.cleanStringNulls(rw[1].ToString()).Trim());
                    }
                }
            }
        }

        /// <summary>
        /// Loads the fire personnel.
        /// </summary>
        private void LoadFirePersonnel()
        {
            if (this._firePersonnel == null)
            {
                // Personnel come from the personnel repository, not the common one. Each FFID maps
                // to a FirePerson built from five trimmed columns, with FFID passed again as the
                // first argument. GetFirePersonnel rebuilds this whole map before every lookup.
                this._firePersonnel = new Dictionary<string, FirePerson>();
                DataSet results = this._personnelRepository.FetchDatasetSQL("select FFID, Rank, FirstName, LastName, Jurisdiction from vw_FirePersonnel");
                if (results != null)
                {
                    foreach (DataRow rw in results.Tables[0].Rows)
                    {
                        // A duplicate FFID makes Add throw, and the exception reaches whoever
                        // called GetFirePersonnel.
                        this._firePersonnel.Add(this.cleanStringNulls(rw[0].ToString()).Trim(), new FirePerson(this.cleanStringNulls(rw[0].ToString()).Trim(), this.cleanStringNulls(rw[1].ToString()).Trim(), this.cleanStringNulls(rw[2].ToString()).Trim(), this.cleanStringNulls(rw[3].ToString()).Trim(), this.cleanStringNulls(rw[4].ToString()).Trim()));
                    }
                }
            }
        }

        /// <summary>
        /// Loads the fire units.
        /// </summary>
        private void LoadFireUnits()
        {
            if (this._fireUnits == null)
            {
                // Unit codes map to a FireUnit built from the code, the description and the
                // apparatus type. Unlike the personnel map, this map is kept for the life of the
                // instance.
                this._fireUnits = new Dictionary<string, FireUnit>();
                DataSet results = this._commonRepository.FetchDatasetSQL("select UnitCode, UnitDescription, ApparatusType from vw_FireUnits");
                if (results != null)
                {
                    foreach (DataRow rw in results.Tables[0].Rows)
                    {
                        this._fireUnits.Add(this.cleanStringNulls(rw[0].ToString()).Trim(), new FireUnit(this.cleanStringNulls(rw[0].ToString()).Trim(), this.cleanStringNulls(rw[1].ToString()).Trim(), this.cleanStringNulls(rw[2].ToString()).Trim()));
                    }
                }
            }
        }

        /// <summary>
        /// Gets the complaint type description.
        /// </summary>
        /// <param name="complaintType">Type of the complaint.</param>
        /// <returns></returns>
        private string GetComplaintTypeDescription(string complaintType)
        {
            // Loads the map on first use, then looks the code up. An unknown code returns an empty
            // string. GetComplaintsReported passes the record's string without trimming it.
            if (this._complaintTypes == null)
            {
                this.LoadComplaintTypes();
            }

            return this.GetDictionaryValue(this._complaintTypes, complaintType);
        }

        /// <summary>
        /// Gets the incident type description.
        /// </summary>
        /// <param name="incidentType">Type of the incident.</param>
        /// <returns></returns>
        private string GetIncidentTypeDescription(string incidentType)
        {
            // Loads the incident map once per instance. An empty string is returned for a code the
            // view does not hold.
            if (this._incidentTypes == null)
            {
                this.LoadIncidentTypes();
            }

            return this.GetDictionaryValue(this._incidentTypes, incidentType);
        }

        /// <summary>
        /// Gets the inspection type description.
        /// </summary>
        /// <param name="inspectionType">Type of the inspection.</param>
        /// <returns></returns>
        private string GetInspectionTypeDescription(string inspectionType)
        {
            // Shared by both inspection methods. The lookup key is column 5 of their rows, passed
            // as cell text.
            if (this._inspectionTypes == null)
            {
                this.LoadInspectionTypes();
            }

            return this.GetDictionaryValue(this._inspectionTypes, inspectionType);
        }

        /// <summary>
        /// Gets the permit type description.
        /// </summary>
        /// <param name="permitType">Type of the permit.</param>
        /// <returns></returns>
        private string GetPermitTypeDescription(string permitType)
        {
            // Same lazy load and lookup as the other description getters, over the permit type
            // view.
            if (this._permitTypes == null)
            {
                this.LoadPermitTypes();
            }

            return this.GetDictionaryValue(this._permitTypes, permitType);
        }

        /// <summary>
        /// Gets the permit activity type description.
        /// </summary>
        /// <param name="permitActivityType">Type of the permit activity.</param>
        /// <returns></returns>
        private string GetPermitActivityTypeDescription(string permitActivityType)
        {
            // Looks the code up in the permit activity map, which is filled on the first call.
            if (this._permitActivityTypes == null)
            {
                this.LoadPermitActivityTypes();
            }

            return this.GetDictionaryValue(this._permitActivityTypes, permitActivityType);
        }

        /// <summary>
        /// Gets the vehicle tracking description.
        /// </summary>
        /// <param name="vehicleTrackingType">Type of the vehicle tracking.</param>
        /// <returns></returns>
        private string GetVehicleTrackingDescription(string vehicleTrackingType)
        {
            // Returns an empty string for an unknown track code. VehicleMaintenance relies on that
            // to keep the returned column unchanged.
            if (this._vehicleTrackTypes == null)
            {
                this.LoadVehicleTrackingTypes();
            }

            return this.GetDictionaryValue(this._vehicleTrackTypes, vehicleTrackingType);
        }

        /// <summary>
        /// Gets the violation activity description.
        /// </summary>
        /// <param name="violationActivityType">Type of the violation activity.</param>
        /// <returns></returns>
        private string GetViolationActivityDescription(string violationActivityType)
        {
            // ViolationActivity writes this result over the code itself, so an unknown code
            // becomes an empty string in its row.
            if (this._violationActivityTypes == null)
            {
                this.LoadViolationActivityTypes();
            }

            return this.GetDictionaryValue(this._violationActivityTypes, violationActivityType);
        }

        /// <summary>
        /// Gets the violation type description.
        /// </summary>
        /// <param name="violationType">Type of the violation.</param>
        /// <returns></returns>
        private string GetViolationTypeDescription(string violationType)
        {
            // Used by Violations to fill column 2 from the code in column 1.
            if (this._violationTypes == null)
            {
                this.LoadViolationTypes();
            }

            return this.GetDictionaryValue(this._violationTypes, violationType);
        }

        /// <summary>
        /// Gets the fire personnel.
        /// </summary>
        /// <param name="personnelID">The personnel ID.</param>
        /// <returns></returns>
        private FirePerson GetFirePersonnel(string personnelID)
        {
            //Makes sure firefighters are loaded in both dtr and otm so setting to null
            this._firePersonnel = null;
            // The field was just set to null, so this test is always true. Each call therefore
            // re-runs the personnel query and rebuilds the full map before a single lookup, and
            // callers that work row by row query once per row.
            if (this._firePersonnel == null)
            {
                this.LoadFirePersonnel();
            }

            // An FFID not in the map returns a new FirePerson from its parameterless constructor
            // rather than null, so callers read LastName or NameWithRank without a null check.
            return this.GetDictionaryValue(this._firePersonnel, personnelID);
        }

        /// <summary>
        /// Gets the fire unit.
        /// </summary>
        /// <param name="unitCode">The unit code.</param>
        /// <returns></returns>
        private FireUnit GetFireUnit(string unitCode)
        {
            // Units load once. The two calls per row in the vehicle methods therefore cost one
            // query in total.
            if (this._fireUnits == null)
            {
                this.LoadFireUnits();
            }

            // An unknown unit code returns a default-built FireUnit, so ApparatusType and
            // UnitDescription take that object's values.
            return this.GetDictionaryValue(this._fireUnits, unitCode);
        }

        /// <summary>
        /// Gets the dictionary value.
        /// </summary>
        /// <param name="dict">The dictionary.</param>
        /// <param name="dKey">The d key.</param>
        /// <returns></returns>
        private string GetDictionaryValue(Dictionary<string, string> dict, string dKey)
        {
            // A null map and a missing key both give an empty string, so callers cannot tell them
            // apart. A null key makes TryGetValue throw ArgumentNullException.
            if (dict == null)
            {
                return string.Empty;
            }

            string retVal = string.Empty;
            if (dict.TryGetValue(dKey, out retVal))
            {
                return retVal;
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets the dictionary value.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dict">The dict.</param>
        /// <param name="dKey">The d key.</param>
        /// <returns></returns>
        private T GetDictionaryValue<T>(Dictionary<string, T> dict, string dKey)
        {
            // A null map returns default(T), which is null for class types such as FirePerson and
            // FireUnit. This differs from the missing-key case below.
            if (dict == null)
            {
                return default(T);
            }

            // For a Nullable<X>, the underlying X is used. The type needs a public parameterless
            // constructor: otherwise GetConstructor returns null and the Invoke call throws before
            // the map is read.
            Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            T retVal = (T)type.GetConstructor(Type.EmptyTypes).Invoke(null);

            if (dict.TryGetValue(dKey, out retVal))
            {
                return retVal;
            }

            // On a missing key a fresh instance is built, so the caller gets an object holding its
            // constructor's defaults instead of null.
            return (T)type.GetConstructor(Type.EmptyTypes).Invoke(null);
        }

        /// <summary>
        /// Resolves the dispatch user id for an officer with up to two procedure calls on the
        /// personnel repository. When LogonId is empty, it is first looked up from OfficerId, and
        /// the dispatch user is then fetched by logon id. In each result the last row's first
        /// column wins, and an empty string comes back when the second call returns no rows.
        /// </summary>
        public string GetDispatchOfficerId(string LogonId, string OfficerId)
        {
            Dictionary<string, object> sqlParms = new Dictionary<string, object>();
            string retVal = string.Empty;
            DataSet results = null;

            //Get Logonid if empty
            if (string.IsNullOrEmpty(LogonId))
            {
                // If this lookup returns no rows, LogonId keeps its empty or null value and is
                // still sent to the second procedure.
                sqlParms.Add(":OfficerID", OfficerId);
                results = this._personnelRepository.FetchDatasetSP("usp_GetLogonId", sqlParms);
                if (results != null)
                {
                    foreach (DataRow rw in results.Tables[0].Rows)
                    {
                        LogonId = this.cleanStringNulls(rw[0].ToString());
                    }
                }
            }

            // Clear lets the same map be reused. The key :OfficerID carries the logon id in the
            // second call, not the officer id.
            sqlParms.Clear();
            sqlParms.Add(":OfficerID", LogonId);
            results = this._personnelRepository.FetchDatasetSP("usp_GetDispatchUser", sqlParms);
            if (results != null)
            {
                foreach (DataRow rw in results.Tables[0].Rows)
                {
                    retVal = this.cleanStringNulls(rw[0].ToString());
                }
            }

            return retVal;
        }

        /// <summary>
        /// Maps each security id to the boolean in column 1 of the no-access procedure for this
        /// user. Ids are not trimmed here, unlike in the access list below, and a repeated id makes
        /// Add throw.
        /// </summary>
        public Dictionary<string, bool> GetUserSecurityNoAccessList(string UserId)
        {
            Dictionary<string, bool> retVal = new Dictionary<string, bool>();
            Dictionary<string, object> sqlParms = new Dictionary<string, object>();
            string secId = string.Empty;
            bool secVal = false;

            // Every FetchDataRecordsSP call in the class passes names without the colon, and every
            // FetchDatasetSP call uses the colon form.
            sqlParms.Add("UserID", UserId);
            IEnumerable<DbDataRecord> addlSecsNoAccess = this._systemFMSRepository.FetchDataRecordsSP("usp_GetFireJournalSecNoAccess", sqlParms);
            foreach (var rw in addlSecsNoAccess)
            {
                secId = this.cleanStringNulls(rw.GetString(0));
                secVal = rw.GetBoolean(1);
                retVal.Add(secId, secVal);
            }

            return retVal;
        }

        /// <summary>
        /// Same query pattern as the no-access list, but both id and value are read as strings and
        /// trimmed. An empty result gives an empty map.
        /// </summary>
        public Dictionary<string, string> GetUserSecurityAccessList(string UserId)
        {
            Dictionary<string, string> retVal = new Dictionary<string, string>();
            Dictionary<string, object> sqlParms = new Dictionary<string, object>();
            string secId = string.Empty;
            string secVal = string.Empty;

            sqlParms.Add("UserID", UserId);
            IEnumerable<DbDataRecord> addlSecs = this._systemFMSRepository.FetchDataRecordsSP("usp_GetFireJournalSecurity", sqlParms);
            foreach (var rw in addlSecs)
            {
                secId = this.cleanStringNulls(rw.GetString(0)).Trim();
                secVal = this.cleanStringNulls(rw.GetString(1)).Trim();
                retVal.Add(secId, secVal);
            }

            return retVal;
        }

        /// <summary>
        /// Builds a code-to-description map of journal types from the common repository. Unlike the
        /// cached type maps, keys and values are not trimmed, and the map is rebuilt on every call.
        /// </summary>
        public Dictionary<string, string> GetJournalEntryFilterList()
        {
            DataSet results = null;
            Dictionary<string, string> retVal = new Dictionary<string, string>();

            results = this._commonRepository.FetchDatasetSP("usp_GetFireJournalTypes");
            if (results != null)
            {
                foreach (DataRow rw in results.Tables[0].Rows)
                {
                    retVal.Add(this.cleanStringNulls(rw[0].ToString()), this.cleanStringNulls(rw[1].ToString()));
                }
            }

            return retVal;
        }

        /// <summary>
        /// Note types come from the FMS repository rather than the common one. A repeated code
        /// throws ArgumentException from Add.
        /// </summary>
        public Dictionary<string, string> GetLogNoteFilterList()
        {
            DataSet results = null;
            Dictionary<string, string> retVal = new Dictionary<string, string>();

            results = this._systemFMSRepository.FetchDatasetSP("usp_GetFireNoteTypes");
            if (results != null)
            {
                foreach (DataRow rw in results.Tables[0].Rows)
                {
                    retVal.Add(this.cleanStringNulls(rw[0].ToString()), this.cleanStringNulls(rw[1].ToString()));
                }
            }

            return retVal;
        }

        /// <summary>
        /// Violation types for filtering are read through a stored procedure. This list is separate
        /// from the cached violation type map used for row descriptions.
        /// </summary>
        public Dictionary<string, string> GetViolationFilterList()
        {
            DataSet results = null;
            Dictionary<string, string> retVal = new Dictionary<string, string>();

            results = this._commonRepository.FetchDatasetSP("usp_GetFireViolationTypes");
            if (results != null)
            {
                foreach (DataRow rw in results.Tables[0].Rows)
                {
                    retVal.Add(this.cleanStringNulls(rw[0].ToString()), this.cleanStringNulls(rw[1].ToString()));
                }
            }

            return retVal;
        }

        /// <summary>
        /// Vehicle types for the filter come from the FMS repository. A null result gives an empty
        /// map.
        /// </summary>
        public Dictionary<string, string> GetVehicleFilterList()
        {
            DataSet results = null;
            Dictionary<string, string> retVal = new Dictionary<string, string>();

            results = this._systemFMSRepository.FetchDatasetSP("usp_GetFireVehicleTypes");
            if (results != null)
            {
                foreach (DataRow rw in results.Tables[0].Rows)
                {
                    retVal.Add(this.cleanStringNulls(rw[0].ToString()), this.cleanStringNulls(rw[1].ToString()));
                }
            }

            return retVal;
        }

        /// <summary>
        /// The incident filter uses a procedure on the common repository, independent of the cached
        /// incident type map.
        /// </summary>
        public Dictionary<string, string> GetIncidentFilterList()
        {
            DataSet results = null;
            Dictionary<string, string> retVal = new Dictionary<string, string>();

            results = this._commonRepository.FetchDatasetSP("usp_GetFireIncidentTypes");
            if (results != null)
            {
                foreach (DataRow rw in results.Tables[0].Rows)
                {
                    retVal.Add(this.cleanStringNulls(rw[0].ToString()), this.cleanStringNulls(rw[1].ToString()));
                }
            }

            return retVal;
        }

        /// <summary>
        /// Rebuilt on each call from the common repository. Keys are the raw values from column 0.
        /// </summary>
        public Dictionary<string, string> GetInspectionFilterList()
        {
            DataSet results = null;
            Dictionary<string, string> retVal = new Dictionary<string, string>();

            results = this._commonRepository.FetchDatasetSP("usp_GetFireInspectionTypes");
            if (results != null)
            {
                foreach (DataRow rw in results.Tables[0].Rows)
                {
                    retVal.Add(this.cleanStringNulls(rw[0].ToString()), this.cleanStringNulls(rw[1].ToString()));
                }
            }

            return retVal;
        }

        /// <summary>
        /// The dispatch filter is built from call reasons, and codes are kept exactly as the
        /// procedure returns them.
        /// </summary>
        public Dictionary<string, string> GetDispatchFilterList()
        {
            DataSet results = null;
            Dictionary<string, string> retVal = new Dictionary<string, string>();

            results = this._commonRepository.FetchDatasetSP("usp_GetFireCallReasons");
            if (results != null)
            {
                foreach (DataRow rw in results.Tables[0].Rows)
                {
                    retVal.Add(this.cleanStringNulls(rw[0].ToString()), this.cleanStringNulls(rw[1].ToString()));
                }
            }

            return retVal;
        }

        /// <summary>
        /// Read from the CCODES record file instead of SQL. The search record is cleared and set to
        /// table C before GetList on key 0. Records whose trimmed table is not C are skipped, so
        /// only C entries, trimmed, reach the map.
        /// </summary>
        public Dictionary<string, string> GetCourseFilterList()
        {
            Dictionary<string, string> retVal = new Dictionary<string, string>();

            // The using block closes the CCODES file even when GetList or Add throws.
            using (CcodesDALC Ccodes_DALC = new CcodesDALC(this._quasaLin.DataFilePath("CCODES"), string.Empty, true, BtrFileMode.SingleFileMode, -1, " "))
            {
                Ccodes Ccodes_Rec = new Ccodes();

                Ccodes_Rec.tClearRec();
                Ccodes_Rec.Table = "C";
                foreach (Ccodes rec in Ccodes_DALC.GetList(Ccodes_Rec, 0))
                {
                    if (rec.Table.Trim() == "C")
                    {
                        retVal.Add(rec.KeyCode.Trim(), rec.Desc.Trim());
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Complaint types for filtering are fetched from the common repository on every call.
        /// </summary>
        public Dictionary<string, string> GetComplaintFilterList()
        {
            DataSet results = null;
            Dictionary<string, string> retVal = new Dictionary<string, string>();

            results = this._commonRepository.FetchDatasetSP("usp_GetFireComplaintTypes");
            if (results != null)
            {
                foreach (DataRow rw in results.Tables[0].Rows)
                {
                    retVal.Add(this.cleanStringNulls(rw[0].ToString()), this.cleanStringNulls(rw[1].ToString()));
                }
            }

            return retVal;
        }

        /// <summary>
        /// Equipment categories come from the FMS repository. Column 0 is the key and column 1 the
        /// text.
        /// </summary>
        public Dictionary<string, string> GetEquipmentFilterList()
        {
            DataSet results = null;
            Dictionary<string, string> retVal = new Dictionary<string, string>();

            results = this._systemFMSRepository.FetchDatasetSP("usp_GetFireEquipmentCategories");
            if (results != null)
            {
                foreach (DataRow rw in results.Tables[0].Rows)
                {
                    retVal.Add(this.cleanStringNulls(rw[0].ToString()), this.cleanStringNulls(rw[1].ToString()));
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns a new, empty dictionary on each call, and makes no query.
        /// </summary>
        public Dictionary<string, object> GetAssignmentFilterList()
        {
            Dictionary<string, object> retVal = new Dictionary<string, object>();
            return retVal;
        }

        /// <summary>
        /// Hydrant service values come from the FMS repository, untrimmed.
        /// </summary>
        public Dictionary<string, string> GetHydrantFilterList()
        {
            DataSet results = null;
            Dictionary<string, string> retVal = new Dictionary<string, string>();

            results = this._systemFMSRepository.FetchDatasetSP("usp_GetFireHydrantService");
            if (results != null)
            {
                foreach (DataRow rw in results.Tables[0].Rows)
                {
                    retVal.Add(this.cleanStringNulls(rw[0].ToString()), this.cleanStringNulls(rw[1].ToString()));
                }
            }

            return retVal;
        }

        /// <summary>
        /// Permit types for filtering come from a procedure, not from the FMTABLES records that the
        /// permit scans use.
        /// </summary>
        public Dictionary<string, string> GetPermitFilterList()
        {
            DataSet results = null;
            Dictionary<string, string> retVal = new Dictionary<string, string>();

            results = this._commonRepository.FetchDatasetSP("usp_GetFirePermitTypes");
            if (results != null)
            {
                foreach (DataRow rw in results.Tables[0].Rows)
                {
                    retVal.Add(this.cleanStringNulls(rw[0].ToString()), this.cleanStringNulls(rw[1].ToString()));
                }
            }

            return retVal;
        }

        /// <summary>
        /// Reported complaint codes come from the EMS repository, filtered by the state parameter.
        /// When EMS shares the FMS connection string, this runs on the FMS repository object.
        /// </summary>
        public Dictionary<string, string> GetPCRFilterList(string state)
        {
            DataSet results = null;
            Dictionary<string, string> retVal = new Dictionary<string, string>();
            Dictionary<string, object> sqlParms = new Dictionary<string, object>();

            sqlParms.Add(":state", state);
            results = this._systemEMSRepository.FetchDatasetSP("usp_GetPCRReportedComplaints", sqlParms);
            if (results != null)
            {
                foreach (DataRow rw in results.Tables[0].Rows)
                {
                    retVal.Add(this.cleanStringNulls(rw[0].ToString()), this.cleanStringNulls(rw[1].ToString()));
                }
            }

            return retVal;
        }

        /// <summary>
        /// Active jurisdictions are read from the common repository. A repeated code throws.
        /// </summary>
        public Dictionary<string, string> GetJurisdictionList()
        {
            DataSet results = null;
            Dictionary<string, string> retVal = new Dictionary<string, string>();

            results = this._commonRepository.FetchDatasetSP("usp_GetActiveJurisdictions");
            if (results != null)
            {
                foreach (DataRow rw in results.Tables[0].Rows)
                {
                    retVal.Add(this.cleanStringNulls(rw[0].ToString()), this.cleanStringNulls(rw[1].ToString()));
                }
            }

            return retVal;
        }

        /// <summary>
        /// Active districts, keyed as returned in column 0.
        /// </summary>
        public Dictionary<string, string> GetDistrictList()
        {
            DataSet results = null;
            Dictionary<string, string> retVal = new Dictionary<string, string>();

            results = this._commonRepository.FetchDatasetSP("usp_GetActiveDistricts");
            if (results != null)
            {
                foreach (DataRow rw in results.Tables[0].Rows)
                {
                    retVal.Add(this.cleanStringNulls(rw[0].ToString()), this.cleanStringNulls(rw[1].ToString()));
                }
            }

            return retVal;
        }

        /// <summary>
        /// Personnel for one jurisdiction come from the personnel repository. The jurisdiction is
        /// sent under the name :Agency, as in the unit and station lists.
        /// </summary>
        public Dictionary<string, string> GetPersonnelList(string Jurisdiction)
        {
            DataSet results = null;
            Dictionary<string, string> retVal = new Dictionary<string, string>();
            Dictionary<string, object> sqlParms = new Dictionary<string, object>();

            sqlParms.Add(":Agency", Jurisdiction);
            results = this._personnelRepository.FetchDatasetSP("usp_GetActivePersonnel", sqlParms);
            if (results != null)
            {
                foreach (DataRow rw in results.Tables[0].Rows)
                {
                    retVal.Add(this.cleanStringNulls(rw[0].ToString()), this.cleanStringNulls(rw[1].ToString()));
                }
            }

            return retVal;
        }

        /// <summary>
        /// Units for a jurisdiction come from the common repository, with the jurisdiction passed
        /// as :Agency.
        /// </summary>
        public Dictionary<string, string> GetUnitList(string Jurisdiction)
        {
            DataSet results = null;
            Dictionary<string, string> retVal = new Dictionary<string, string>();
            Dictionary<string, object> sqlParms = new Dictionary<string, object>();

            sqlParms.Add(":Agency", Jurisdiction);
            results = this._commonRepository.FetchDatasetSP("usp_GetActiveUnits", sqlParms);
            if (results != null)
            {
                foreach (DataRow rw in results.Tables[0].Rows)
                {
                    retVal.Add(this.cleanStringNulls(rw[0].ToString()), this.cleanStringNulls(rw[1].ToString()));
                }
            }

            return retVal;
        }

        /// <summary>
        /// Stations follow the same pattern as units: common repository, jurisdiction sent as
        /// :Agency.
        /// </summary>
        public Dictionary<string, string> GetStationList(string Jurisdiction)
        {
            DataSet results = null;
            Dictionary<string, string> retVal = new Dictionary<string, string>();
            Dictionary<string, object> sqlParms = new Dictionary<string, object>();

            sqlParms.Add(":Agency", Jurisdiction);
            results = this._commonRepository.FetchDatasetSP("usp_GetActiveStations", sqlParms);
            if (results != null)
            {
                foreach (DataRow rw in results.Tables[0].Rows)
                {
                    retVal.Add(this.cleanStringNulls(rw[0].ToString()), this.cleanStringNulls(rw[1].ToString()));
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns the procedure's DataSet with column 6 overwritten: the description of the type
        /// code in column 5, or Incomplete when column 5 is empty. A code that is present but
        /// missing from the map writes an empty string. When the repository returns null, null is
        /// returned.
        /// </summary>
        public DataSet GetFireIncidents(DateTime startDate, DateTime endDate, string deptState, string deptFDID)
        {
            Dictionary<string, object> sqlParms = new Dictionary<string, object>();

            // Only the date part of each DateTime is sent, in yyyy-MM-dd form. Whether the end day
            // is inclusive depends on the procedure.
            sqlParms.Add(":pstartdate", startDate.ToString(dateFormat));
            sqlParms.Add(":penddate", endDate.ToString(dateFormat));
            sqlParms.Add(":DeptState", deptState);
            sqlParms.Add(":DeptFDID", deptFDID);

            DataSet results = this._systemFMSRepository.FetchDatasetSP("usp_GetFireIncidents", sqlParms);
            if (results != null)
            {
                foreach (DataRow rw in results.Tables[0].Rows)
                {
                    //Finding the proper incident type for each one
                    if (!string.IsNullOrEmpty(rw[5].ToString()))
                    {
                        // The cell text goes to the lookup untrimmed, while the map's keys are
                        // trimmed.
                        rw[6] = this.GetIncidentTypeDescription(rw[5].ToString());
                    }
                    else
                    {
                        rw[6] = "Incomplete";
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Fills column 5 with the name and rank of the person whose id is in column 4. Each row
        /// calls GetFirePersonnel, which reloads the personnel view, so n rows cost n personnel
        /// queries. An unknown id writes the NameWithRank of a default-built FirePerson.
        /// </summary>
        public DataSet HydrantInspections(DateTime startDate, DateTime endDate, string agencyCode)
        {
            Dictionary<string, object> sqlParms = new Dictionary<string, object>();

            sqlParms.Add(":pstartdate", startDate.ToString(dateFormat));
            sqlParms.Add(":penddate", endDate.ToString(dateFormat));
            sqlParms.Add(":AgencyCode", agencyCode);

            DataSet results = this._systemFMSRepository.FetchDatasetSP("usp_GetHydrantInspections", sqlParms);
            if (results != null)
            {
                foreach (DataRow rw in results.Tables[0].Rows)
                {
                    //Getting the names for each user
                    rw[5] = this.GetFirePersonnel(rw[4].ToString()).NameWithRank;
                }
            }

            return results;
        }

        /// <summary>
        /// Writes the last and first name for the id in column 2 into columns 3 and 4, and the
        /// inspection description for the code in column 5 into column 6. Every row looks up a
        /// person, even one with an empty id.
        /// </summary>
        public DataSet Inspections(DateTime startDate, DateTime endDate, string agencyCode)
        {
            Dictionary<string, object> sqlParms = new Dictionary<string, object>();

            sqlParms.Add(":pstartdate", startDate.ToString(dateFormat));
            sqlParms.Add(":penddate", endDate.ToString(dateFormat));
            sqlParms.Add(":AgencyCode", agencyCode);

            DataSet results = this._systemFMSRepository.FetchDatasetSP("usp_GetInspections", sqlParms);
            if (results != null)
            {
                foreach (DataRow rw in results.Tables[0].Rows)
                {
                    //Getting the names for each user
                    FirePerson person = this.GetFirePersonnel(rw[2].ToString());
                    // The two name columns come from one FirePerson, so they always describe the
                    // same person.
                    rw[3] = person.LastName;
                    rw[4] = person.FirstName;
                    //Getting inspection type
                    rw[6] = this.GetInspectionTypeDescription(rw[5].ToString());
                }
            }

            return results;
        }

        /// <summary>
        /// Same as Inspections, except that a row with an empty personnel id skips the name lookup
        /// and keeps columns 3 and 4 as the procedure returned them.
        /// </summary>
        public DataSet ScheduledInspections(DateTime startDate, DateTime endDate, string agencyCode)
        {
            Dictionary<string, object> sqlParms = new Dictionary<string, object>();

            sqlParms.Add(":pstartdate", startDate.ToString(dateFormat));
            sqlParms.Add(":penddate", endDate.ToString(dateFormat));
            sqlParms.Add(":AgencyCode", agencyCode);

            DataSet results = this._systemFMSRepository.FetchDatasetSP("usp_GetScheduledInspections", sqlParms);
            if (results != null)
            {
                foreach (DataRow rw in results.Tables[0].Rows)
                {
                    //Getting the names for each user
                    string personnelId = rw[2].ToString();
                    // The test is on the raw cell text, so a DBNull id also counts as empty and
                    // skips the lookup.
                    if (!string.IsNullOrEmpty(personnelId))
                    {
                        FirePerson person = this.GetFirePersonnel(personnelId);
                        rw[3] = person.LastName;
                        rw[4] = person.FirstName;
                    }
                    
                    //Getting inspection type
                    rw[6] = this.GetInspectionTypeDescription(rw[5].ToString());
                }
            }

            return results;
        }

        /// <summary>
        /// Builds its own eleven-column table from record files instead of SQL. It is driven by the
        /// FMTABLES entries of table 5350: each entry's key code is an activity type, PRMTACT is
        /// positioned on key 1 at that type and the start date, and records are read forward while
        /// the type matches and the date is not past the end. Each activity's permit is then looked
        /// up in PRMTCTRL and kept only when its agency code matches.
        /// </summary>
        public DataSet PermitActivity(DateTime startDate, DateTime endDate, string agencyCode)
        {
            DataSet retVal = new DataSet();
            DataTable dtable = retVal.Tables.Add();

            dtable.Columns.Add("PermitNum", Type.GetType("System.String"));
            dtable.Columns.Add("Sequence", Type.GetType("System.String"));
            dtable.Columns.Add("ActivityType", Type.GetType("System.String"));
            dtable.Columns.Add("StartDateTime", Type.GetType("System.DateTime"));
            dtable.Columns.Add("EnteredDateTime", Type.GetType("System.DateTime"));
            dtable.Columns.Add("EndDateTime", Type.GetType("System.DateTime"));
            dtable.Columns.Add("SiteNum", Type.GetType("System.String"));
            dtable.Columns.Add("Location", Type.GetType("System.String"));
            dtable.Columns.Add("PermitAddress", Type.GetType("System.String"));
            dtable.Columns.Add("Jurisdiction", Type.GetType("System.String"));
            dtable.Columns.Add("FireDistrict", Type.GetType("System.String"));

            // Eight-digit yyyyMMdd strings sort in date order, so the loop bounds below compare
            // them with string.Compare instead of parsing them.
            string bkStartDate = startDate.ToString("yyyyMMdd");
            string bkEndDate = endDate.ToString("yyyyMMdd");

            // PRMTCTRL is opened once, outside the try, and closed in finally. PRMTACT is reopened
            // inside the loop for each activity type and closed by its own using block.
            PrmtCtrlDALC PrmtCtrl_DALC = new PrmtCtrlDALC(this._quasaLin.DataFilePath("PRMTCTRL"), string.Empty, true, BtrFileMode.SingleFileMode, -1, " ");
            PrmtCtrl PrmtCtrl_rec = new PrmtCtrl();

            try
            {
                using (FmTablesDALC FmTables_DALC = new FmTablesDALC(this._quasaLin.DataFilePath("FMTABLES"), string.Empty, true, BtrFileMode.SingleFileMode, -1, " "))
                {
                    FmTables FmTables_rec = new FmTables();

                    // Each FMTABLES record returned for table 5350 drives one PRMTACT scan. Its
                    // trimmed key code is the activity type, and its Desc becomes the ActivityType
                    // column.
                    FmTables_rec.Table = "5350";
                    foreach (FmTables rec in FmTables_DALC.GetList(FmTables_rec, 0))
                    {
                        using (PrmtActDALC PrmtAct_DALC = new PrmtActDALC(this._quasaLin.DataFilePath("PRMTACT"), string.Empty, true, BtrFileMode.SingleFileMode, -1, " "))
                        {
                            PrmtAct PrmtAct_rec = new PrmtAct();

                            PrmtAct_rec.ActivityType = rec.KeyCode.Trim();
                            PrmtAct_rec.ActivityDate = bkStartDate;
                            // Key 1 is searched with ActivityType and ActivityDate set. The while
                            // condition treats this key as ordered by type and then by date,
                            // stopping at the first record with another type or a later date.
                            PrmtAct_DALC.GetGreaterOrEqual(ref PrmtAct_rec, 1);
                            if (PrmtAct_DALC.LastStatus == BtrStatus.Success)
                            {
                                // With bkEndDate the end day's eight digits, a record dated that
                                // same day passes because Compare returns 0, and one dated the
                                // next day ends the scan for this type.
                                while (PrmtAct_DALC.LastStatus == BtrStatus.Success && PrmtAct_rec.ActivityType.Trim() == rec.KeyCode.Trim() && string.Compare(PrmtAct_rec.ActivityDate, bkEndDate) <= 0)
                                {
                                    PrmtCtrl_rec.tClearRec();
                                    PrmtCtrl_rec.PermitNum = PrmtAct_rec.PermitNum;
                                    // Get looks the permit up by PermitNum. When it returns false,
                                    // the activity adds no row and the scan moves on.
                                    if (PrmtCtrl_DALC.Get(ref PrmtCtrl_rec)) //Found a matching prmtCtrl
                                    {
                                        // Both agency codes are trimmed before comparing, so
                                        // padding in the file does not exclude a permit.
                                        if (PrmtCtrl_rec.AgencyCode.Trim() == agencyCode.Trim()) //If it in the agency
                                        {
                                            DataRow rw = retVal.Tables[0].NewRow();
                                            rw["PermitNum"] = PrmtAct_rec.PermitNum.Trim();
                                            rw["Sequence"] = PrmtAct_rec.Seq.Trim();
                                            rw["ActivityType"] = rec.Desc.Trim();
                                            // The activity date and time are parsed together. A
                                            // time that is not four digits throws, and the catch
                                            // below absorbs it, which ends the whole scan with the
                                            // rows built so far.
                                            rw["StartDateTime"] = this.getDateTimeFromZALVERODateTimes(PrmtAct_rec.ActivityDate.Trim(), PrmtAct_rec.ActivityTime.Trim());
                                            rw["EnteredDateTime"] = this.getDateTimeFromZALVERODateTimes(PrmtAct_rec.EnteredDate.Trim(), PrmtAct_rec.EnteredTime.Trim());
                                            // The end time is paired with the activity date, so
                                            // the end falls on the same day as the start.
                                            rw["EndDateTime"] = this.getDateTimeFromZALVERODateTimes(PrmtAct_rec.ActivityDate.Trim(), PrmtAct_rec.ActivityEndTime.Trim());
                                            rw["SiteNum"] = PrmtCtrl_rec.SiteNum.Trim();
                                            rw["Location"] = PrmtCtrl_rec.Location.Trim();
                                            // Each non-blank address part is trimmed and followed
                                            // by one space, in the order number, pre-direction,
                                            // name, suffix, post-direction, apartment.
                                            StringBuilder addr = new StringBuilder();
                                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetNum))
                                            {
                                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetNum.Trim());
                                            }
                                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetPreDir))
                                            {
                                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetPreDir.Trim());
                                            }
                                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetName))
                                            {
                                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetName.Trim());
                                            }
                                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetSuf))
                                            {
                                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetSuf.Trim());
                                            }
                                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetPostDir))
                                            {
                                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetPostDir.Trim());
                                            }
                                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetApt))
                                            {
                                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetApt.Trim());
                                            }
                                            addr.Append("                                                  "); //Trims white space and input at least 50 chars
                                            // Substring cannot throw, because the padding
                                            // guarantees at least 50 characters. Example: a
                                            // 60-character joined address keeps its first 48
                                            // characters, less any trailing spaces, while a
                                            // 14-character one keeps all its text and loses only
                                            // the trailing space.
                                            rw["PermitAddress"] = "(" + addr.ToString().Substring(0, 48).Trim() + ")";
                                            rw["Jurisdiction"] = PrmtCtrl_rec.Jur.Trim();
                                            rw["FireDistrict"] = PrmtCtrl_rec.FireDistrict.Trim();
                                            retVal.Tables[0].Rows.Add(rw);
                                        }
                                    }

                                    // The scan advances on key 1, the same key it was positioned
                                    // on. GetNext sets LastStatus, which ends the loop at the end
                                    // of the file.
                                    PrmtAct_DALC.GetNext(ref PrmtAct_rec, 1);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //Nothing to do here
            }
            finally
            {
                // Runs both on a normal exit and after an exception is swallowed. The FMTABLES and
                // PRMTACT handles are closed by their own using blocks.
                PrmtCtrl_DALC.CloseFile();
                PrmtCtrl_rec = null;
                PrmtCtrl_DALC = null;
            }

            // The caller receives the same table shape whether the scan ended normally or through
            // a caught exception.
            return retVal;
        }

        /// <summary>
        /// Walks PRMTCTRL on key 6 from the start date, treating that key as ordered by
        /// ExpirationDate, and adds a row for each agency permit that expires on or before the end
        /// date. ExpiredBy, LastName and FirstName are always empty strings, and the row's times
        /// are 08:00 and 08:15 on the expiration day.
        /// </summary>
        public DataSet PermitsExpired(DateTime startDate, DateTime endDate, string agencyCode)
        {
            DataSet retVal = new DataSet();
            DataTable dtable = retVal.Tables.Add();

            dtable.Columns.Add("PermitNum", Type.GetType("System.String"));
            dtable.Columns.Add("PermitType", Type.GetType("System.String"));
            dtable.Columns.Add("PermitTypeDesc", Type.GetType("System.String"));
            dtable.Columns.Add("ExpiredBy", Type.GetType("System.String"));
            dtable.Columns.Add("LastName", Type.GetType("System.String"));
            dtable.Columns.Add("FirstName", Type.GetType("System.String"));
            dtable.Columns.Add("StartDate", Type.GetType("System.DateTime"));
            dtable.Columns.Add("EndDate", Type.GetType("System.DateTime"));
            dtable.Columns.Add("SiteNum", Type.GetType("System.String"));
            dtable.Columns.Add("Location", Type.GetType("System.String"));
            dtable.Columns.Add("StreetAddress", Type.GetType("System.String"));
            dtable.Columns.Add("Jurisdiction", Type.GetType("System.String"));
            dtable.Columns.Add("FireDistrict", Type.GetType("System.String"));

            string bkStartDate = startDate.ToString("yyyyMMdd");
            string bkEndDate = endDate.ToString("yyyyMMdd");

            // FMTABLES stays open for the whole scan and is closed in finally. PRMTCTRL is closed
            // by its using block.
            FmTablesDALC FmTables_rec_dalc = new FmTablesDALC(this._quasaLin.DataFilePath("FMTABLES"), string.Empty, true, BtrFileMode.SingleFileMode, -1, " ");
            FmTables FmTables_rec = new FmTables();

            try
            {
                using (PrmtCtrlDALC PrmtCtrl_DALC = new PrmtCtrlDALC(this._quasaLin.DataFilePath("PRMTCTRL"), string.Empty, true, BtrFileMode.SingleFileMode, -1, " "))
                {
                    PrmtCtrl PrmtCtrl_rec = new PrmtCtrl();

                    PrmtCtrl_rec.tClearRec();
                    PrmtCtrl_rec.ExpirationDate = bkStartDate;
                    // Key 6 is searched with only ExpirationDate set, so the walk starts at the
                    // first permit expiring on or after the start day.
                    PrmtCtrl_DALC.GetGreaterOrEqual(ref PrmtCtrl_rec, 6);
                    while (PrmtCtrl_DALC.LastStatus == BtrStatus.Success && string.Compare(PrmtCtrl_rec.ExpirationDate, bkEndDate) <= 0)
                    {
                        // Permits of other agencies are skipped but still advanced past, so the
                        // date bound, not the agency, ends the loop.
                        if (PrmtCtrl_rec.AgencyCode.Trim() == agencyCode.Trim()) //Is it in our agency
                        {
                            FmTables_rec.tClearRec();
                            // The description comes from the FMTABLES entry of table 4950 keyed by
                            // the trimmed permit type. The one record is cleared and reused for
                            // every permit.
                            FmTables_rec.Table = "4950";
                            FmTables_rec.KeyCode = PrmtCtrl_rec.PermitType.Trim();
                            FmTables_rec_dalc.Get(ref FmTables_rec);

                            DataRow rw = retVal.Tables[0].NewRow();
                            rw["PermitNum"] = PrmtCtrl_rec.PermitNum.Trim();
                            rw["PermitType"] = PrmtCtrl_rec.PermitType.Trim();
                            rw["PermitTypeDesc"] = FmTables_rec.Desc.Trim();
                            rw["ExpiredBy"] = string.Empty;
                            rw["LastName"] = string.Empty;
                            rw["FirstName"] = string.Empty;
                            // The fixed times 0800 and 0815 parse to 08:00 and 08:15, so each
                            // permit appears as a 15-minute slot on its expiration day.
                            rw["StartDate"] = this.getDateTimeFromZALVERODateTimes(PrmtCtrl_rec.ExpirationDate.Trim(), "0800");
                            rw["EndDate"] = this.getDateTimeFromZALVERODateTimes(PrmtCtrl_rec.ExpirationDate.Trim(), "0815");
                            rw["SiteNum"] = PrmtCtrl_rec.SiteNum.Trim();
                            rw["Location"] = PrmtCtrl_rec.Location.Trim();
                            StringBuilder addr = new StringBuilder();
                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetNum))
                            {
                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetNum.Trim());
                            }
                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetPreDir))
                            {
                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetPreDir.Trim());
                            }
                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetName))
                            {
                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetName.Trim());
                            }
                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetSuf))
                            {
                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetSuf.Trim());
                            }
                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetPostDir))
                            {
                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetPostDir.Trim());
                            }
                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetApt))
                            {
                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetApt.Trim());
                            }
                            addr.Append("                                                  "); //Trims white space and input at least 50 chars
                            rw["StreetAddress"] = "(" + addr.ToString().Substring(0, 48).Trim() + ")";
                            rw["Jurisdiction"] = PrmtCtrl_rec.Jur.Trim();
                            rw["FireDistrict"] = PrmtCtrl_rec.FireDistrict.Trim();
                            retVal.Tables[0].Rows.Add(rw);
                        }

                        // Advances on the same key number as the first search. Another key would
                        // change the order and break the end-date test in the loop condition.
                        PrmtCtrl_DALC.GetNext(ref PrmtCtrl_rec, 6);
                    }
                }
            }
            catch (Exception ex)
            {
                //Nothing to do here
            }
            finally
            {
                FmTables_rec_dalc.CloseFile();
                FmTables_rec = null;
                FmTables_rec_dalc = null;
            }

            return retVal;
        }

        /// <summary>
        /// Lists the agency's permits that are in force at some point in the range. The walk starts
        /// on key 6 at the start date and has no end bound, so it reads to the end of that key.
        /// Each permit needs a non-empty effective date no later than the end date, and must not
        /// have been revoked before the start date.
        /// </summary>
        public DataSet PermitsEffective(DateTime startDate, DateTime endDate, string agencyCode)
        {
            DataSet retVal = new DataSet();
            DataTable dtable = retVal.Tables.Add();

            dtable.Columns.Add("PermitNum", Type.GetType("System.String"));
            dtable.Columns.Add("PermitType", Type.GetType("System.String"));
            dtable.Columns.Add("PermitTypeDesc", Type.GetType("System.String"));
            dtable.Columns.Add("IssuedBy", Type.GetType("System.String"));
            dtable.Columns.Add("LastName", Type.GetType("System.String"));
            dtable.Columns.Add("FirstName", Type.GetType("System.String"));
            dtable.Columns.Add("StartDate", Type.GetType("System.DateTime"));
            dtable.Columns.Add("EndDate", Type.GetType("System.DateTime"));
            dtable.Columns.Add("SiteNum", Type.GetType("System.String"));
            dtable.Columns.Add("Location", Type.GetType("System.String"));
            dtable.Columns.Add("StreetAddress", Type.GetType("System.String"));
            dtable.Columns.Add("Jurisdiction", Type.GetType("System.String"));
            dtable.Columns.Add("FireDistrict", Type.GetType("System.String"));

            string bkStartDate = startDate.ToString("yyyyMMdd");
            string bkEndDate = endDate.ToString("yyyyMMdd");

            FmTablesDALC FmTables_rec_dalc = new FmTablesDALC(this._quasaLin.DataFilePath("FMTABLES"), string.Empty, true, BtrFileMode.SingleFileMode, -1, " ");
            FmTables FmTables_rec = new FmTables();

            // FFCODES supplies the issuer's names by IssuedByID. The file is closed in finally
            // together with FMTABLES.
            FFCodesDALC FFCodes_dalc = new FFCodesDALC(this._quasaLin.DataFilePath("FFCODES"), string.Empty, true, BtrFileMode.SingleFileMode, -1, " ");
            FFCodes FFCodes_rec = new FFCodes();
            // Reset to true for each agency permit before the three date tests below.
            bool bValidDate = false;

            try
            {
                using (PrmtCtrlDALC PrmtCtrl_DALC = new PrmtCtrlDALC(this._quasaLin.DataFilePath("PRMTCTRL"), string.Empty, true, BtrFileMode.SingleFileMode, -1, " "))
                {
                    PrmtCtrl PrmtCtrl_rec = new PrmtCtrl();

                    PrmtCtrl_rec.tClearRec();
                    PrmtCtrl_rec.ExpirationDate = bkStartDate;
                    PrmtCtrl_DALC.GetGreaterOrEqual(ref PrmtCtrl_rec, 6);
                    while (PrmtCtrl_DALC.LastStatus == BtrStatus.Success)
                    {
                        if (PrmtCtrl_rec.AgencyCode.Trim() == agencyCode.Trim()) //Is it in our agency
                        {
                            //See if revoked date empty or after current date
                            bValidDate = true;
                            // With start day S, a revoked date before S excludes the permit. A
                            // revoked date on or after S, or an empty one, leaves the permit in.
                            if (!string.IsNullOrEmpty(PrmtCtrl_rec.RevokedDate) && PrmtCtrl_rec.RevokedDate.CompareTo(bkStartDate) < 0)
                            {
                                bValidDate = false;
                            }

                            // An empty effective date excludes the permit outright, so the later
                            // parse of EffectiveDate never sees an empty string.
                            if (string.IsNullOrEmpty(PrmtCtrl_rec.EffectiveDate))
                            {
                                bValidDate = false;
                            }
                            else if (PrmtCtrl_rec.EffectiveDate.CompareTo(bkEndDate) > 0)
                            {
                                bValidDate = false;
                            }

                            if (bValidDate)
                            {
                                FmTables_rec.tClearRec();
                                FmTables_rec.Table = "4950";
                                FmTables_rec.KeyCode = PrmtCtrl_rec.PermitType.Trim();
                                FmTables_rec_dalc.Get(ref FmTables_rec);

                                FFCodes_rec.tClearRec();
                                FFCodes_rec.ID = PrmtCtrl_rec.IssuedByID.Trim();
                                // The issuer is looked up by trimmed id. The name columns take
                                // whatever FFCodes_rec holds after Get.
                                FFCodes_dalc.Get(ref FFCodes_rec);

                                DataRow rw = retVal.Tables[0].NewRow();
                                rw["PermitNum"] = PrmtCtrl_rec.PermitNum.Trim();
                                rw["PermitType"] = PrmtCtrl_rec.PermitType.Trim();
                                rw["PermitTypeDesc"] = FmTables_rec.Desc.Trim();
                                rw["IssuedBy"] = PrmtCtrl_rec.IssuedByID.Trim();
                                rw["LastName"] = FFCodes_rec.LastName.Trim();
                                rw["FirstName"] = FFCodes_rec.FirstName.Trim();
                                // The slot runs from 08:00 on the effective date to 08:15 on the
                                // expiration date, so it can span many days.
                                rw["StartDate"] = this.getDateTimeFromZALVERODateTimes(PrmtCtrl_rec.EffectiveDate.Trim(), "0800");
                                rw["EndDate"] = this.getDateTimeFromZALVERODateTimes(PrmtCtrl_rec.ExpirationDate.Trim(), "0815");
                                rw["SiteNum"] = PrmtCtrl_rec.SiteNum.Trim();
                                rw["Location"] = PrmtCtrl_rec.Location.Trim();
                                StringBuilder addr = new StringBuilder();
                                if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetNum))
                                {
                                    addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetNum.Trim());
                                }
                                if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetPreDir))
                                {
                                    addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetPreDir.Trim());
                                }
                                if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetName))
                                {
                                    addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetName.Trim());
                                }
                                if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetSuf))
                                {
                                    addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetSuf.Trim());
                                }
                                if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetPostDir))
                                {
                                    addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetPostDir.Trim());
                                }
                                if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetApt))
                                {
                                    addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetApt.Trim());
                                }
                                addr.Append("                                                  "); //Trims white space and input at least 50 chars
                                rw["StreetAddress"] = "(" + addr.ToString().Substring(0, 48).Trim() + ")";
                                rw["Jurisdiction"] = PrmtCtrl_rec.Jur.Trim();
                                rw["FireDistrict"] = PrmtCtrl_rec.FireDistrict.Trim();
                                retVal.Tables[0].Rows.Add(rw);
                            }
                        }

                        // The while condition has no date test here, so the loop ends only when
                        // LastStatus is no longer Success.
                        PrmtCtrl_DALC.GetNext(ref PrmtCtrl_rec, 6);
                    }
                }
            }
            catch (Exception ex)
            {
                //Nothing to do here
            }
            finally
            {
                FmTables_rec_dalc.CloseFile();
                FmTables_rec = null;
                FmTables_rec_dalc = null;

                FFCodes_dalc.CloseFile();
                FFCodes_rec = null;
                FFCodes_dalc = null;
            }

            return retVal;
        }

        /// <summary>
        /// Same row shape as the other permit lists, walked on key 3 by ApprovedByDate within the
        /// range. Approver names come from FFCODES by ApprovedByID, and each row is a slot from
        /// 08:00 to 08:15 on the approval day.
        /// </summary>
        public DataSet PermitsApproved(DateTime startDate, DateTime endDate, string agencyCode)
        {
            DataSet retVal = new DataSet();
            DataTable dtable = retVal.Tables.Add();

            //permitnum, permittype, permittypedesc, approvedby, lastname, firstname, startdate, enddate, sitenum, location, streetaddress, jurisdiction
            dtable.Columns.Add("PermitNum", Type.GetType("System.String"));
            dtable.Columns.Add("PermitType", Type.GetType("System.String"));
            dtable.Columns.Add("PermitTypeDesc", Type.GetType("System.String"));
            dtable.Columns.Add("ApprovedBy", Type.GetType("System.String"));
            dtable.Columns.Add("LastName", Type.GetType("System.String"));
            dtable.Columns.Add("FirstName", Type.GetType("System.String"));
            dtable.Columns.Add("StartDate", Type.GetType("System.DateTime"));
            dtable.Columns.Add("EndDate", Type.GetType("System.DateTime"));
            dtable.Columns.Add("SiteNum", Type.GetType("System.String"));
            dtable.Columns.Add("Location", Type.GetType("System.String"));
            dtable.Columns.Add("StreetAddress", Type.GetType("System.String"));
            dtable.Columns.Add("Jurisdiction", Type.GetType("System.String"));
            dtable.Columns.Add("FireDistrict", Type.GetType("System.String"));

            // Both bounds are eight-digit strings, compared as text against ApprovedByDate.
            string bkStartDate = startDate.ToString("yyyyMMdd");
            string bkEndDate = endDate.ToString("yyyyMMdd");

            FmTablesDALC FmTables_rec_dalc = new FmTablesDALC(this._quasaLin.DataFilePath("FMTABLES"), string.Empty, true, BtrFileMode.SingleFileMode, -1, " ");
            FmTables FmTables_rec = new FmTables();

            FFCodesDALC FFCodes_dalc = new FFCodesDALC(this._quasaLin.DataFilePath("FFCODES"), string.Empty, true, BtrFileMode.SingleFileMode, -1, " ");
            FFCodes FFCodes_rec = new FFCodes();

            try
            {
                using (PrmtCtrlDALC PrmtCtrl_DALC = new PrmtCtrlDALC(this._quasaLin.DataFilePath("PRMTCTRL"), string.Empty, true, BtrFileMode.SingleFileMode, -1, " "))
                {
                    PrmtCtrl PrmtCtrl_rec = new PrmtCtrl();

                    PrmtCtrl_rec.tClearRec();
                    PrmtCtrl_rec.ApprovedByDate = bkStartDate;
                    // Key 3 is searched with ApprovedByDate set. The loop stops at the first
                    // approval date after the end.
                    PrmtCtrl_DALC.GetGreaterOrEqual(ref PrmtCtrl_rec, 3);
                    while (PrmtCtrl_DALC.LastStatus == BtrStatus.Success && string.Compare(PrmtCtrl_rec.ApprovedByDate, bkEndDate) <= 0)
                    {
                        if (PrmtCtrl_rec.AgencyCode.Trim() == agencyCode.Trim())
                        {
                            FmTables_rec.tClearRec();
                            FmTables_rec.Table = "4950";
                            FmTables_rec.KeyCode = PrmtCtrl_rec.PermitType.Trim();
                            // The type description comes from the same table 4950 entry that the
                            // other permit lists use.
                            FmTables_rec_dalc.Get(ref FmTables_rec);

                            FFCodes_rec.tClearRec();
                            FFCodes_rec.ID = PrmtCtrl_rec.ApprovedByID.Trim();
                            // FFCODES is searched by the trimmed approver id before the row is
                            // built.
                            FFCodes_dalc.Get(ref FFCodes_rec);

                            DataRow rw = retVal.Tables[0].NewRow();
                            rw["PermitNum"] = PrmtCtrl_rec.PermitNum.Trim();
                            rw["PermitType"] = PrmtCtrl_rec.PermitType.Trim();
                            rw["PermitTypeDesc"] = FmTables_rec.Desc.Trim();
                            rw["ApprovedBy"] = PrmtCtrl_rec.ApprovedByID.Trim();
                            rw["LastName"] = FFCodes_rec.LastName.Trim();
                            rw["FirstName"] = FFCodes_rec.FirstName.Trim();
                            rw["StartDate"] = this.getDateTimeFromZALVERODateTimes(PrmtCtrl_rec.ApprovedByDate.Trim(), "0800");
                            rw["EndDate"] = this.getDateTimeFromZALVERODateTimes(PrmtCtrl_rec.ApprovedByDate.Trim(), "0815");
                            rw["SiteNum"] = PrmtCtrl_rec.SiteNum.Trim();
                            rw["Location"] = PrmtCtrl_rec.Location.Trim();
                            StringBuilder addr = new StringBuilder();
                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetNum))
                            {
                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetNum.Trim());
                            }
                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetPreDir))
                            {
                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetPreDir.Trim());
                            }
                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetName))
                            {
                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetName.Trim());
                            }
                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetSuf))
                            {
                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetSuf.Trim());
                            }
                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetPostDir))
                            {
                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetPostDir.Trim());
                            }
                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetApt))
                            {
                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetApt.Trim());
                            }
                            addr.Append("                                                  "); //Trims white space and input at least 50 chars
                            rw["StreetAddress"] = "(" + addr.ToString().Substring(0, 48).Trim() + ")";
                            rw["Jurisdiction"] = PrmtCtrl_rec.Jur.Trim();
                            rw["FireDistrict"] = PrmtCtrl_rec.FireDistrict.Trim();
                            retVal.Tables[0].Rows.Add(rw);
                        }

                        PrmtCtrl_DALC.GetNext(ref PrmtCtrl_rec, 3);
                    }
                }
            }
            catch (Exception ex)
            {
                //Nothing to do here
            }
            finally
            {
                FmTables_rec_dalc.CloseFile();
                FmTables_rec = null;
                FmTables_rec_dalc = null;

                FFCodes_dalc.CloseFile();
                FFCodes_rec = null;
                FFCodes_dalc = null;
            }

            return retVal;
        }

        /// <summary>
        /// Lists agency permits by IssuedDate, walked on key 5, with issuer names from FFCODES and
        /// a slot from 08:00 to 08:15 on the issue day.
        /// </summary>
        public DataSet PermitsIssued(DateTime startDate, DateTime endDate, string agencyCode)
        {
            DataSet retVal = new DataSet();
            DataTable dtable = retVal.Tables.Add();

            dtable.Columns.Add("PermitNum", Type.GetType("System.String"));
            dtable.Columns.Add("PermitType", Type.GetType("System.String"));
            dtable.Columns.Add("PermitTypeDesc", Type.GetType("System.String"));
            dtable.Columns.Add("IssuedBy", Type.GetType("System.String"));
            dtable.Columns.Add("IssuedLastName", Type.GetType("System.String"));
            dtable.Columns.Add("IssuedFirstName", Type.GetType("System.String"));
            dtable.Columns.Add("StartDate", Type.GetType("System.DateTime"));
            dtable.Columns.Add("EndDate", Type.GetType("System.DateTime"));
            dtable.Columns.Add("SiteNum", Type.GetType("System.String"));
            dtable.Columns.Add("Location", Type.GetType("System.String"));
            dtable.Columns.Add("StreetAddress", Type.GetType("System.String"));
            dtable.Columns.Add("Jurisdiction", Type.GetType("System.String"));
            dtable.Columns.Add("FireDistrict", Type.GetType("System.String"));

            string bkStartDate = startDate.ToString("yyyyMMdd");
            string bkEndDate = endDate.ToString("yyyyMMdd");

            FmTablesDALC FmTables_rec_dalc = new FmTablesDALC(this._quasaLin.DataFilePath("FMTABLES"), string.Empty, true, BtrFileMode.SingleFileMode, -1, " ");
            FmTables FmTables_rec = new FmTables();

            FFCodesDALC FFCodes_dalc = new FFCodesDALC(this._quasaLin.DataFilePath("FFCODES"), string.Empty, true, BtrFileMode.SingleFileMode, -1, " ");
            FFCodes FFCodes_rec = new FFCodes();

            try
            {
                using (PrmtCtrlDALC PrmtCtrl_DALC = new PrmtCtrlDALC(this._quasaLin.DataFilePath("PRMTCTRL"), string.Empty, true, BtrFileMode.SingleFileMode, -1, " "))
                {
                    PrmtCtrl PrmtCtrl_rec = new PrmtCtrl();

                    PrmtCtrl_rec.tClearRec();
                    PrmtCtrl_rec.IssuedDate = bkStartDate;
                    // Key 5 is searched with IssuedDate set and read forward while IssuedDate is
                    // on or before the end day.
                    PrmtCtrl_DALC.GetGreaterOrEqual(ref PrmtCtrl_rec, 5);
                    while (PrmtCtrl_DALC.LastStatus == BtrStatus.Success && string.Compare(PrmtCtrl_rec.IssuedDate, bkEndDate) <= 0)
                    {
                        if (PrmtCtrl_rec.AgencyCode.Trim() == agencyCode.Trim())
                        {
                            FmTables_rec.tClearRec();
                            FmTables_rec.Table = "4950";
                            FmTables_rec.KeyCode = PrmtCtrl_rec.PermitType.Trim();
                            FmTables_rec_dalc.Get(ref FmTables_rec);

                            FFCodes_rec.tClearRec();
                            FFCodes_rec.ID = PrmtCtrl_rec.IssuedByID.Trim();
                            // FFCODES is searched by the trimmed issuer id, the same id written to
                            // the IssuedBy column.
                            FFCodes_dalc.Get(ref FFCodes_rec);

                            DataRow rw = retVal.Tables[0].NewRow();
                            rw["PermitNum"] = PrmtCtrl_rec.PermitNum.Trim();
                            rw["PermitType"] = PrmtCtrl_rec.PermitType.Trim();
                            rw["PermitTypeDesc"] = FmTables_rec.Desc.Trim();
                            rw["IssuedBy"] = PrmtCtrl_rec.IssuedByID.Trim();
                            // Only this permit list names its name columns IssuedLastName and
                            // IssuedFirstName, so consumers must use these names here.
                            rw["IssuedLastName"] = FFCodes_rec.LastName.Trim();
                            rw["IssuedFirstName"] = FFCodes_rec.FirstName.Trim();
                            rw["StartDate"] = this.getDateTimeFromZALVERODateTimes(PrmtCtrl_rec.IssuedDate.Trim(), "0800");
                            rw["EndDate"] = this.getDateTimeFromZALVERODateTimes(PrmtCtrl_rec.IssuedDate.Trim(), "0815");
                            rw["SiteNum"] = PrmtCtrl_rec.SiteNum.Trim();
                            rw["Location"] = PrmtCtrl_rec.Location.Trim();
                            StringBuilder addr = new StringBuilder();
                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetNum))
                            {
                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetNum.Trim());
                            }
                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetPreDir))
                            {
                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetPreDir.Trim());
                            }
                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetName))
                            {
                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetName.Trim());
                            }
                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetSuf))
                            {
                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetSuf.Trim());
                            }
                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetPostDir))
                            {
                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetPostDir.Trim());
                            }
                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetApt))
                            {
                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetApt.Trim());
                            }
                            addr.Append("                                                  "); //Trims white space and input at least 50 chars
                            rw["StreetAddress"] = "(" + addr.ToString().Substring(0, 48).Trim() + ")";
                            rw["Jurisdiction"] = PrmtCtrl_rec.Jur.Trim();
                            rw["FireDistrict"] = PrmtCtrl_rec.FireDistrict.Trim();
                            retVal.Tables[0].Rows.Add(rw);
                        }

                        PrmtCtrl_DALC.GetNext(ref PrmtCtrl_rec, 5);
                    }
                }
            }
            catch (Exception ex)
            {
                //Nothing to do here
            }
            finally
            {
                FmTables_rec_dalc.CloseFile();
                FmTables_rec = null;
                FmTables_rec_dalc = null;

                FFCodes_dalc.CloseFile();
                FFCodes_rec = null;
                FFCodes_dalc = null;
            }

            return retVal;
        }

        /// <summary>
        /// Lists agency permits by RejectedDate, walked on key 15, with the rejecting person's
        /// names from FFCODES and a slot from 08:00 to 08:15 on the rejection day.
        /// </summary>
        public DataSet PermitsRejected(DateTime startDate, DateTime endDate, string agencyCode)
        {
            DataSet retVal = new DataSet();
            DataTable dtable = retVal.Tables.Add();

            dtable.Columns.Add("PermitNum", Type.GetType("System.String"));
            dtable.Columns.Add("PermitType", Type.GetType("System.String"));
            dtable.Columns.Add("PermitTypeDesc", Type.GetType("System.String"));
            dtable.Columns.Add("RejectedBy", Type.GetType("System.String"));
            dtable.Columns.Add("LastName", Type.GetType("System.String"));
            dtable.Columns.Add("FirstName", Type.GetType("System.String"));
            dtable.Columns.Add("StartDate", Type.GetType("System.DateTime"));
            dtable.Columns.Add("EndDate", Type.GetType("System.DateTime"));
            dtable.Columns.Add("SiteNum", Type.GetType("System.String"));
            dtable.Columns.Add("Location", Type.GetType("System.String"));
            dtable.Columns.Add("StreetAddress", Type.GetType("System.String"));
            dtable.Columns.Add("Jurisdiction", Type.GetType("System.String"));
            dtable.Columns.Add("FireDistrict", Type.GetType("System.String"));

            string bkStartDate = startDate.ToString("yyyyMMdd");
            string bkEndDate = endDate.ToString("yyyyMMdd");

            FmTablesDALC FmTables_rec_dalc = new FmTablesDALC(this._quasaLin.DataFilePath("FMTABLES"), string.Empty, true, BtrFileMode.SingleFileMode, -1, " ");
            FmTables FmTables_rec = new FmTables();

            FFCodesDALC FFCodes_dalc = new FFCodesDALC(this._quasaLin.DataFilePath("FFCODES"), string.Empty, true, BtrFileMode.SingleFileMode, -1, " ");
            FFCodes FFCodes_rec = new FFCodes();

            try
            {
                using (PrmtCtrlDALC PrmtCtrl_DALC = new PrmtCtrlDALC(this._quasaLin.DataFilePath("PRMTCTRL"), string.Empty, true, BtrFileMode.SingleFileMode, -1, " "))
                {
                    PrmtCtrl PrmtCtrl_rec = new PrmtCtrl();

                    PrmtCtrl_rec.tClearRec();
                    PrmtCtrl_rec.RejectedDate = bkStartDate;
                    // Key 15 is searched with RejectedDate set, and the loop stops at the first
                    // rejection dated after the end.
                    PrmtCtrl_DALC.GetGreaterOrEqual(ref PrmtCtrl_rec, 15);
                    while (PrmtCtrl_DALC.LastStatus == BtrStatus.Success && string.Compare(PrmtCtrl_rec.RejectedDate, bkEndDate) <= 0)
                    {
                        if (PrmtCtrl_rec.AgencyCode.Trim() == agencyCode.Trim())
                        {
                            FmTables_rec.tClearRec();
                            FmTables_rec.Table = "4950";
                            FmTables_rec.KeyCode = PrmtCtrl_rec.PermitType.Trim();
                            FmTables_rec_dalc.Get(ref FmTables_rec);

                            FFCodes_rec.tClearRec();
                            // RejectedBy holds the person id itself, the value that is written to
                            // the RejectedBy column.
                            FFCodes_rec.ID = PrmtCtrl_rec.RejectedBy.Trim();
                            FFCodes_dalc.Get(ref FFCodes_rec);

                            DataRow rw = retVal.Tables[0].NewRow();
                            rw["PermitNum"] = PrmtCtrl_rec.PermitNum.Trim();
                            rw["PermitType"] = PrmtCtrl_rec.PermitType.Trim();
                            rw["PermitTypeDesc"] = FmTables_rec.Desc.Trim();
                            rw["RejectedBy"] = PrmtCtrl_rec.RejectedBy.Trim();
                            rw["LastName"] = FFCodes_rec.LastName.Trim();
                            rw["FirstName"] = FFCodes_rec.FirstName.Trim();
                            // An empty or malformed RejectedDate throws here, and the catch below
                            // ends the scan with the rows built so far.
                            rw["StartDate"] = this.getDateTimeFromZALVERODateTimes(PrmtCtrl_rec.RejectedDate.Trim(), "0800");
                            rw["EndDate"] = this.getDateTimeFromZALVERODateTimes(PrmtCtrl_rec.RejectedDate.Trim(), "0815");
                            rw["SiteNum"] = PrmtCtrl_rec.SiteNum.Trim();
                            rw["Location"] = PrmtCtrl_rec.Location.Trim();
                            StringBuilder addr = new StringBuilder();
                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetNum))
                            {
                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetNum.Trim());
                            }
                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetPreDir))
                            {
                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetPreDir.Trim());
                            }
                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetName))
                            {
                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetName.Trim());
                            }
                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetSuf))
                            {
                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetSuf.Trim());
                            }
                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetPostDir))
                            {
                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetPostDir.Trim());
                            }
                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetApt))
                            {
                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetApt.Trim());
                            }
                            addr.Append("                                                  "); //Trims white space and input at least 50 chars
                            rw["StreetAddress"] = "(" + addr.ToString().Substring(0, 48).Trim() + ")";
                            rw["Jurisdiction"] = PrmtCtrl_rec.Jur.Trim();
                            rw["FireDistrict"] = PrmtCtrl_rec.FireDistrict.Trim();
                            retVal.Tables[0].Rows.Add(rw);
                        }

                        PrmtCtrl_DALC.GetNext(ref PrmtCtrl_rec, 15);
                    }
                }
            }
            catch (Exception ex)
            {
                //Nothing to do here
            }
            finally
            {
                FmTables_rec_dalc.CloseFile();
                FmTables_rec = null;
                FmTables_rec_dalc = null;

                FFCodes_dalc.CloseFile();
                FFCodes_rec = null;
                FFCodes_dalc = null;
            }

            return retVal;
        }

        /// <summary>
        /// Lists agency permits by RevokedDate, walked on key 7, with the revoking person's names
        /// from FFCODES and a slot from 08:00 to 08:15 on the revocation day.
        /// </summary>
        public DataSet PermitsRevoked(DateTime startDate, DateTime endDate, string agencyCode)
        {
            DataSet retVal = new DataSet();
            DataTable dtable = retVal.Tables.Add();

            dtable.Columns.Add("PermitNum", Type.GetType("System.String"));
            dtable.Columns.Add("PermitType", Type.GetType("System.String"));
            dtable.Columns.Add("PermitTypeDesc", Type.GetType("System.String"));
            dtable.Columns.Add("RevokedBy", Type.GetType("System.String"));
            dtable.Columns.Add("LastName", Type.GetType("System.String"));
            dtable.Columns.Add("FirstName", Type.GetType("System.String"));
            dtable.Columns.Add("StartDate", Type.GetType("System.DateTime"));
            dtable.Columns.Add("EndDate", Type.GetType("System.DateTime"));
            dtable.Columns.Add("SiteNum", Type.GetType("System.String"));
            dtable.Columns.Add("Location", Type.GetType("System.String"));
            dtable.Columns.Add("StreetAddress", Type.GetType("System.String"));
            dtable.Columns.Add("Jurisdiction", Type.GetType("System.String"));
            dtable.Columns.Add("FireDistrict", Type.GetType("System.String"));

            string bkStartDate = startDate.ToString("yyyyMMdd");
            string bkEndDate = endDate.ToString("yyyyMMdd");

            FmTablesDALC FmTables_rec_dalc = new FmTablesDALC(this._quasaLin.DataFilePath("FMTABLES"), string.Empty, true, BtrFileMode.SingleFileMode, -1, " ");
            FmTables FmTables_rec = new FmTables();

            FFCodesDALC FFCodes_dalc = new FFCodesDALC(this._quasaLin.DataFilePath("FFCODES"), string.Empty, true, BtrFileMode.SingleFileMode, -1, " ");
            FFCodes FFCodes_rec = new FFCodes();

            try
            {
                using (PrmtCtrlDALC PrmtCtrl_DALC = new PrmtCtrlDALC(this._quasaLin.DataFilePath("PRMTCTRL"), string.Empty, true, BtrFileMode.SingleFileMode, -1, " "))
                {
                    PrmtCtrl PrmtCtrl_rec = new PrmtCtrl();

                    PrmtCtrl_rec.tClearRec();
                    PrmtCtrl_rec.RevokedDate = bkStartDate;
                    // Key 7 is searched with RevokedDate set, and the loop condition bounds the
                    // walk by the end day.
                    PrmtCtrl_DALC.GetGreaterOrEqual(ref PrmtCtrl_rec, 7);
                    while (PrmtCtrl_DALC.LastStatus == BtrStatus.Success && string.Compare(PrmtCtrl_rec.RevokedDate, bkEndDate) <= 0)
                    {
                        if (PrmtCtrl_rec.AgencyCode.Trim() == agencyCode.Trim())
                        {
                            FmTables_rec.tClearRec();
                            FmTables_rec.Table = "4950";
                            FmTables_rec.KeyCode = PrmtCtrl_rec.PermitType.Trim();
                            FmTables_rec_dalc.Get(ref FmTables_rec);

                            FFCodes_rec.tClearRec();
                            // FFCODES is searched by the trimmed RevokedBy id for the name
                            // columns.
                            FFCodes_rec.ID = PrmtCtrl_rec.RevokedBy.Trim();
                            FFCodes_dalc.Get(ref FFCodes_rec);

                            DataRow rw = retVal.Tables[0].NewRow();
                            rw["PermitNum"] = PrmtCtrl_rec.PermitNum.Trim();
                            rw["PermitType"] = PrmtCtrl_rec.PermitType.Trim();
                            rw["PermitTypeDesc"] = FmTables_rec.Desc.Trim();
                            rw["RevokedBy"] = PrmtCtrl_rec.RevokedBy.Trim();
                            rw["LastName"] = FFCodes_rec.LastName.Trim();
                            rw["FirstName"] = FFCodes_rec.FirstName.Trim();
                            rw["StartDate"] = this.getDateTimeFromZALVERODateTimes(PrmtCtrl_rec.RevokedDate.Trim(), "0800");
                            rw["EndDate"] = this.getDateTimeFromZALVERODateTimes(PrmtCtrl_rec.RevokedDate.Trim(), "0815");
                            rw["SiteNum"] = PrmtCtrl_rec.SiteNum.Trim();
                            rw["Location"] = PrmtCtrl_rec.Location.Trim();
                            StringBuilder addr = new StringBuilder();
                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetNum))
                            {
                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetNum.Trim());
                            }
                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetPreDir))
                            {
                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetPreDir.Trim());
                            }
                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetName))
                            {
                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetName.Trim());
                            }
                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetSuf))
                            {
                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetSuf.Trim());
                            }
                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetPostDir))
                            {
                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetPostDir.Trim());
                            }
                            if (!string.IsNullOrWhiteSpace(PrmtCtrl_rec.StreetApt))
                            {
                                addr.AppendFormat("{0} ", PrmtCtrl_rec.StreetApt.Trim());
                            }
                            addr.Append("                                                  "); //Trims white space and input at least 50 chars
                            rw["StreetAddress"] = "(" + addr.ToString().Substring(0, 48).Trim() + ")";
                            rw["Jurisdiction"] = PrmtCtrl_rec.Jur.Trim();
                            rw["FireDistrict"] = PrmtCtrl_rec.FireDistrict.Trim();
                            retVal.Tables[0].Rows.Add(rw);
                        }

                        // Key 7 again, matching the first search, so the order the date bound
                        // depends on is preserved.
                        PrmtCtrl_DALC.GetNext(ref PrmtCtrl_rec, 7);
                    }
                }
            }
            catch (Exception ex)
            {
                //Nothing to do here
            }
            finally
            {
                FmTables_rec_dalc.CloseFile();
                FmTables_rec = null;
                FmTables_rec_dalc = null;

                FFCodes_dalc.CloseFile();
                FFCodes_rec = null;
                FFCodes_dalc = null;
            }

            return retVal;
        }

        /// <summary>
        /// Changes the procedure's rows in place. Column 6 gets the tracking description for the
        /// code in column 4 when one exists, and columns 1 and 2 get the apparatus type and unit
        /// description for the unit in column 0.
        /// </summary>
        public DataSet VehicleMaintenance(DateTime startDate, DateTime endDate, string agencyCode)
        {
            Dictionary<string, object> sqlParms = new Dictionary<string, object>();

            sqlParms.Add(":pstartdate", startDate.ToString(dateFormat));
            sqlParms.Add(":penddate", endDate.ToString(dateFormat));
            sqlParms.Add(":AgencyCode", agencyCode);

            DataSet results = this._systemFMSRepository.FetchDatasetSP("usp_GetVehicleMaintenance", sqlParms);
            if (results != null)
            {
                foreach (DataRow rw in results.Tables[0].Rows)
                {
                    // The code is trimmed before the lookup, matching the trimmed keys of the
                    // cached map.
                    string mdDesc = this.GetVehicleTrackingDescription(this.cleanStringNulls(rw[4].ToString().Trim()));
                    if (!string.IsNullOrEmpty(mdDesc))
                    {
                        // An empty description leaves column 6 as the procedure returned it.
                        rw[6] = mdDesc;
                    }

                    // GetFireUnit is called twice per row. After the first load both calls are
                    // dictionary lookups, so the unit view is queried only once.
                    rw[1] = this.GetFireUnit(this.cleanStringNulls(rw[0].ToString().Trim())).ApparatusType;
                    rw[2] = this.GetFireUnit(this.cleanStringNulls(rw[0].ToString().Trim())).UnitDescription;
                }
            }

            return results;
        }

        /// <summary>
        /// Overwrites columns 1 and 2 with the apparatus type and description of the unit in column
        /// 0. An unknown unit writes a default-built FireUnit's values.
        /// </summary>
        public DataSet VehiclePurchases(DateTime startDate, DateTime endDate, string agencyCode)
        {
            Dictionary<string, object> sqlParms = new Dictionary<string, object>();

            sqlParms.Add(":pstartdate", startDate.ToString(dateFormat));
            sqlParms.Add(":penddate", endDate.ToString(dateFormat));
            sqlParms.Add(":AgencyCode", agencyCode);

            DataSet results = this._systemFMSRepository.FetchDatasetSP("usp_GetVehiclePurchase", sqlParms);
            if (results != null)
            {
                foreach (DataRow rw in results.Tables[0].Rows)
                {
                    rw[1] = this.GetFireUnit(this.cleanStringNulls(rw[0].ToString().Trim())).ApparatusType;
                    rw[2] = this.GetFireUnit(this.cleanStringNulls(rw[0].ToString().Trim())).UnitDescription;
                }
            }

            return results;
        }

        /// <summary>
        /// Fills the last and first names in columns 5 and 6 from the person id in column 4, then
        /// rewrites column 3 in place from a code to its description. An unknown code therefore
        /// replaces the code with an empty string.
        /// </summary>
        public DataSet ViolationActivity(DateTime startDate, DateTime endDate, string agencyCode)
        {
            Dictionary<string, object> sqlParms = new Dictionary<string, object>();

            sqlParms.Add(":pstartdate", startDate.ToString(dateFormat));
            sqlParms.Add(":penddate", endDate.ToString(dateFormat));
            sqlParms.Add(":AgencyCode", agencyCode);

            DataSet results = this._systemFMSRepository.FetchDatasetSP("usp_GetViolationAct", sqlParms);
            if (results != null)
            {
                foreach (DataRow rw in results.Tables[0].Rows)
                {
                    //Getting the names for each user
                    FirePerson person = this.GetFirePersonnel(rw[4].ToString());
                    // Each row reloads the personnel map through GetFirePersonnel before the names
                    // are copied.
                    rw[5] = person.LastName;
                    rw[6] = person.FirstName;
                    //Getting Violation Activity Type
                    rw[3] = this.GetViolationActivityDescription(this.cleanStringNulls(rw[3].ToString()));
                }
            }

            return results;
        }

        /// <summary>
        /// Writes the violation description for the code in column 1 into column 2, and leaves the
        /// code column unchanged.
        /// </summary>
        public DataSet Violations(DateTime startDate, DateTime endDate, string agencyCode)
        {
            Dictionary<string, object> sqlParms = new Dictionary<string, object>();

            sqlParms.Add(":pstartdate", startDate.ToString(dateFormat));
            sqlParms.Add(":penddate", endDate.ToString(dateFormat));
            sqlParms.Add(":AgencyCode", agencyCode);

            DataSet results = this._systemFMSRepository.FetchDatasetSP("usp_GetViolations", sqlParms);
            if (results != null)
            {
                foreach (DataRow rw in results.Tables[0].Rows)
                {
                    //Getting Violation Type
                    rw[2] = this.GetViolationTypeDescription(this.cleanStringNulls(rw[1].ToString()));
                }
            }

            return results;
        }

        /// <summary>
        /// Builds one Training per course event from TRAINREC attendance records read on key 0 from
        /// the start date. Adjacent records that share course date and event number form one group.
        /// When either changes, the previous Training is added and a new one is filled from the
        /// COURSE record and its CCODES category, and each record in range then adds one Attendee
        /// to the current Training.
        /// </summary>
        public List<Training> GetTrainings(DateTime startDate, DateTime endDate, string agencyCode)
        {
            var retVal = new List<Training>();

            Training train = null;

            // Record-file dates are eight-digit strings, and the end bound is compared as text.
            string bkStartDate = startDate.ToString("yyyyMMdd");
            string bkEndDate = endDate.ToString("yyyyMMdd");

            //Data required: Title, Start date/time, 
            //List of attendees
            //AttendeeID, Name, AttendanceCode
            using (TrainRecDALC TrainRec_DALC = new TrainRecDALC(this._quasaLin.DataFilePath("TRAINREC"), string.Empty, true, BtrFileMode.SingleFileMode, -1, " "))
            using (CourseDALC Course_DALC = new CourseDALC(this._quasaLin.DataFilePath("COURSE"), string.Empty, true, BtrFileMode.SingleFileMode, -1, " "))
            {
                // Course_rec holds the key of the current group. Each attendance record's date and
                // event number are compared against its CourseDate and EventNumber.
                QuaveVik.Zalvero.Common.Objects.Course Course_rec = new QuaveVik.Zalvero.Common.Objects.Course();
                Course_rec.tClearRec();
                using (CcodesDALC Ccodes_DALC = new CcodesDALC(this._quasaLin.DataFilePath("CCODES"), string.Empty, true, BtrFileMode.SingleFileMode, -1, " "))
                {
                    Ccodes Ccodes_rec = new Ccodes();
                    Ccodes_rec.tClearRec();

                    TrainRec TrainRec_rec = new TrainRec();
                    TrainRec_rec.tClearRec();

                    TrainRec_rec.CourseDate = bkStartDate;

                    // GetList is given key 0 with only CourseDate set. Records are checked against
                    // the end date one by one, so records past the end are still read and then
                    // skipped.
                    foreach (TrainRec rec in TrainRec_DALC.GetList(TrainRec_rec, 0))
                    {
                        //Make sure a notes date is in the time frame
                        if (string.Compare(rec.CourseDate.Trim(), bkEndDate) <= 0)
                        {
                            // The person is fetched for every record, including those added to an
                            // existing group, and each fetch reloads the personnel map.
                            FirePerson person = this.GetFirePersonnel(this.cleanStringNulls(rec.PersonnelID.Trim()));

                            //Check the date
                            if ((rec.CourseDate.Trim() != Course_rec.CourseDate.Trim()) || (rec.EventNum.Trim() != Course_rec.EventNumber.Trim()))
                            {
                                //Add it to the list
                                if (train != null)
                                {
                                    // A change of date or event closes the previous group. The
                                    // final group is added after the loop.
                                    retVal.Add(train);
                                }

                                Course_rec.tClearRec();
                                Course_rec.CourseDate = rec.CourseDate.Trim();
                                Course_rec.EventNumber = rec.EventNum.Trim();
                                // GetEqual uses both CourseDate and EventNumber. On a miss the
                                // record is cleared, so the title, place and time read below come
                                // from a cleared record.
                                Course_DALC.GetEqual(ref Course_rec);
                                if (Course_DALC.LastStatus != BtrStatus.Success)
                                {
                                    Course_rec.tClearRec(); //Marks it as invalid
                                }
                                Ccodes_rec.tClearRec();
                                Ccodes_rec.Table = "C";
                                Ccodes_rec.KeyCode = Course_rec.Category;
                                // The category description is looked up in CCODES table C by the
                                // course's category code. A miss clears the record before Desc is
                                // read.
                                Ccodes_DALC.GetEqual(ref Ccodes_rec);
                                if (Ccodes_DALC.LastStatus != BtrStatus.Success)
                                {
                                    Ccodes_rec.tClearRec(); //marks it as invalid
                                }

                                train = new Training();
                                train.CourseNumber = rec.EventNum.Trim();
                                // The start takes its day from the attendance record and its time
                                // from the course record. A blank time, as left by a missing
                                // course, gives midnight. Any other time that is not four digits
                                // throws, and nothing in this method catches it, so the exception
                                // reaches the caller.
                                train.CourseStart = string.IsNullOrWhiteSpace(Course_rec.Time) ? this.getDateTimeFromZALVERODate(rec.CourseDate) : this.getDateTimeFromZALVERODateTimes(rec.CourseDate, Course_rec.Time);
                                train.CourseCategory = Ccodes_rec.Desc.Trim();
                                // Only Y, after trimming, counts as true.
                                train.CourseCertificatesIssued = rec.CertificatesYN.Trim() == "Y" ? true : false;
                                train.CourseCredits = rec.NumCredits.Trim();
                                train.CourseHours = rec.courseHours.Trim();
                                train.CoursePlace = Course_rec.Place.Trim();
                                // A blank refresher date leaves CourseRefresherDate unset instead
                                // of failing the parse.
                                if (!string.IsNullOrEmpty(rec.RefresherDate.Trim()))
                                {
                                    train.CourseRefresherDate = this.getDateTimeFromZALVERODate(rec.RefresherDate.Trim());
                                }
                                train.CourseTitle = Course_rec.Title.Trim();
                                // Jurisdiction comes from the person on the record that opens the
                                // group, not from the course.
                                train.Jurisdiction = person.Jurisdiction.Trim();
                                // A blank scheduled date leaves ScheduledDate unset. Any other
                                // value that is not eight digits throws out of the method.
                                if (!string.IsNullOrEmpty(rec.ScheduledDate.Trim()))
                                {
                                    train.ScheduledDate = this.getDateTimeFromZALVERODate(rec.ScheduledDate.Trim());
                                }
                            }

                            //Always add the attendee record
                            train.Attendees.Add(
                                new Attendee(
                                    rec.PersonnelID.Trim(),
                                    this.cleanStringNulls(person.NameWithRank.Trim()),
                                    rec.AttendCode.Trim()
                                )
                            );
                        }
                    }

                    //Need to add the last record
                    if (train != null)
                    {
                        // Without this, the last group built in the loop would be lost, because
                        // groups are otherwise added only when the next one starts.
                        retVal.Add(train);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Lists course events directly from COURSE on key 0, from the start date to the first
        /// course dated after the end. Each course's attendees are read from TRAINREC by date and
        /// event number. An exception in either try block is swallowed, and the courses collected
        /// so far are returned.
        /// </summary>
        public List<Course> GetCourseEvents(DateTime startDate, DateTime endDate, string agencyCode)
        {
            var retVal = new List<Course>();

            Course course = null;

            string bkStartDate = startDate.ToString("yyyyMMdd");
            string bkEndDate = endDate.ToString("yyyyMMdd");

            try
            {
                //Data required: Title, Start date/time, 
                using (CourseDALC Course_DALC = new CourseDALC(this._quasaLin.DataFilePath("COURSE"), string.Empty, true, BtrFileMode.SingleFileMode, -1, " "))
                using (TrainRecDALC TrainRec_DALC = new TrainRecDALC(this._quasaLin.DataFilePath("TRAINREC"), string.Empty, true, BtrFileMode.SingleFileMode, -1, " "))
                using (CcodesDALC Ccodes_DALC = new CcodesDALC(this._quasaLin.DataFilePath("CCODES"), string.Empty, true, BtrFileMode.SingleFileMode, -1, " "))
                {
                    // One Ccodes record is reused for every course's category lookup.
                    Ccodes Ccodes_rec = new Ccodes();

                    try
                    {
                        QuaveVik.Zalvero.Common.Objects.Course Course_rec = new QuaveVik.Zalvero.Common.Objects.Course();
                        Course_rec.tClearRec();
                        Course_rec.CourseDate = bkStartDate;
                        // Unlike GetTrainings, this date bound ends the loop, so key 0 is treated
                        // as ordered by course date.
                        Course_DALC.GetGreaterOrEqual(ref Course_rec, 0);
                        while (Course_DALC.LastStatus == BtrStatus.Success && string.Compare(Course_rec.CourseDate.Trim(), bkEndDate) <= 0)
                        {
                            Ccodes_rec.tClearRec();
                            Ccodes_rec.Table = "C";
                            Ccodes_rec.KeyCode = Course_rec.Category;
                            // A missed category clears the record, and CourseCategory then takes
                            // the cleared Desc.
                            Ccodes_DALC.GetEqual(ref Ccodes_rec);
                            if (Ccodes_DALC.LastStatus != BtrStatus.Success)
                            {
                                Ccodes_rec.tClearRec(); //marks it as invalid
                            }

                            course = new Course();
                            course.CourseNumber = Course_rec.EventNumber.Trim();
                            // The time is parsed as stored. A blank time, or one that is not four
                            // digits, throws, and the inner catch absorbs it, stopping the scan
                            // with the courses already added.
                            course.CourseStart = this.getDateTimeFromZALVERODateTimes(Course_rec.CourseDate, Course_rec.Time);
                            course.CourseCategory = Ccodes_rec.Desc.Trim();
                            // The certificate flag is true only when the trimmed field is exactly
                            // Y.
                            course.CourseCertificatesIssued = Course_rec.CertificatesYN.Trim() == "Y" ? true : false;
                            course.CourseCredits = Course_rec.NumCredits.Trim();
                            course.CourseHours = Course_rec.CourseHours.Trim();
                            course.CoursePlace = Course_rec.Place.Trim();
                            if (!string.IsNullOrEmpty(Course_rec.RefresherDate.Trim()))
                            {
                                // The refresher date is passed untrimmed here. The parse trims it
                                // in any case.
                                course.CourseRefresherDate = this.getDateTimeFromZALVERODate(Course_rec.RefresherDate);
                            }
                            course.CourseTitle = Course_rec.Title.Trim();
                            course.CourseInstructor = Course_rec.Instructor.Trim();

                            TrainRec TrainRec_rec = new TrainRec();
                            TrainRec_rec.tClearRec();
                            // GetList is given this course's date and event number on key 0. Every
                            // record it returns is added as an attendee without further checks.
                            TrainRec_rec.CourseDate = Course_rec.CourseDate;
                            TrainRec_rec.EventNum = Course_rec.EventNumber;
                            foreach (TrainRec rec in TrainRec_DALC.GetList(TrainRec_rec, 0))
                            {
                                // Attendee names come from the personnel map, which is reloaded
                                // for each attendee.
                                FirePerson person = this.GetFirePersonnel(this.cleanStringNulls(rec.PersonnelID.Trim()));
                                //Always add the attendee record
                                course.Attendees.Add(
                                    new Attendee(
                                        rec.PersonnelID.Trim(),
                                        this.cleanStringNulls(person.NameWithRank.Trim()),
                                        rec.AttendCode.Trim()
                                    )
                                );
                            }

                            if (course != null)
                            {
                                retVal.Add(course);
                            }

                            // Advances after the attendees are read, because Course_rec supplies
                            // the TRAINREC search values.
                            Course_DALC.GetNext(ref Course_rec, 0);
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
            catch (Exception ex)
            {

            }

            return retVal;
        }

        /// <summary>
        /// Builds one FireJournalEntry per row of usp_GetFireJournalItems, then makes four more
        /// calls per entry for its districts, stations, personnel and units, keyed by entry id. For
        /// n entries that is 1 + 4n procedure calls on the FMS repository. Exceptions are passed on
        /// to the caller.
        /// </summary>
        public List<FireJournalEntry> GetFireJournalEntries(DateTime startDate, DateTime endDate, string agencyCode)
        {
            List<FireJournalEntry> journalEntries = new List<FireJournalEntry>();
            Dictionary<string, object> sqlParms = new Dictionary<string, object>();
            FireJournalEntry aJournalEntry = null;
            string journalId = string.Empty;
            string juridId = string.Empty;
            string distId = string.Empty;
            string stationId = string.Empty;
            string personId = string.Empty;
            string unitCode = string.Empty;

            sqlParms.Add(":pstartdate", startDate.ToString(dateFormat));
            sqlParms.Add(":penddate", endDate.ToString(dateFormat));
            sqlParms.Add(":AgencyCode", agencyCode);

            try
            {

                DataSet results = this._systemFMSRepository.FetchDatasetSP("usp_GetFireJournalItems", sqlParms);
                // A null DataSet or an empty first table returns an empty list.
                if (results != null && results.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow rw in results.Tables[0].Rows)
                    {
                        journalId = this.cleanStringNulls(rw[0].ToString());
                        if (!string.IsNullOrEmpty(journalId))
                        {
                            aJournalEntry = new FireJournalEntry();
                            aJournalEntry.JournalID = journalId;
                            // DBNull gives an empty string through ToString, which is how null
                            // start and end dates are detected before the casts.
                            if (!string.IsNullOrEmpty(rw[1].ToString()))
                                aJournalEntry.StartDate = (DateTime)rw[1];
                            if (!string.IsNullOrEmpty(rw[2].ToString()))
                                aJournalEntry.EndDate = (DateTime)rw[2];
                            // Columns are read out of order: subject from 7, type id and
                            // description from 3 and 4, user id and name from 5 and 6, text from
                            // 16.
                            aJournalEntry.JournalSubject = this.cleanStringNulls(rw[7].ToString());
                            aJournalEntry.JournalTypeID = this.cleanStringNulls(rw[3].ToString());
                            aJournalEntry.JournalTypeDesc = this.cleanStringNulls(rw[4].ToString());
                            aJournalEntry.JournalUserID = this.cleanStringNulls(rw[5].ToString());
                            aJournalEntry.JournalUserName = this.cleanStringNulls(rw[6].ToString());
                            aJournalEntry.JournalText = this.cleanStringNulls(rw[16].ToString());

                            //Looking for any districs
                            sqlParms = new Dictionary<string, object>();
                            // The new map holds only :EntryID, and the same map serves all four
                            // sub-queries. The date and agency parameters are not sent to them.
                            sqlParms.Add(":EntryID", journalId);
                            using (DataSet distDS = this._systemFMSRepository.FetchDatasetSP("usp_GetFireJournalDistrict", sqlParms))
                            {
                                if (distDS != null)
                                {
                                    foreach (DataRow drw in distDS.Tables[0].Rows)
                                    {
                                        distId = drw[0].ToString();
                                        // Ids are stored untrimmed, exactly as returned. A
                                        // repeated district id makes Add throw, and the catch
                                        // below passes that on.
                                        aJournalEntry.JournalDistricts.Add(distId, this.cleanStringNulls(drw[1].ToString()));
                                    }
                                }
                            }

                            //Looking for any stations
                            using (DataSet stationDS = this._systemFMSRepository.FetchDatasetSP("usp_GetFireJournalStation", sqlParms))
                            {
                                if (stationDS != null)
                                {
                                    foreach (DataRow srw in stationDS.Tables[0].Rows)
                                    {
                                        stationId = srw[0].ToString();
                                        // Stations are keyed by the raw column 0 text, with the
                                        // cleaned column 1 as the value.
                                        aJournalEntry.JournalStations.Add(stationId, this.cleanStringNulls(srw[1].ToString()));
                                    }
                                }
                            }

                            //Looking for any personnel
                            using (DataSet personnelDS = this._systemFMSRepository.FetchDatasetSP("usp_GetFireJournalPersonnel", sqlParms))
                            {
                                if (personnelDS != null)
                                {
                                    foreach (DataRow prw in personnelDS.Tables[0].Rows)
                                    {
                                        personId = prw[0].ToString();
                                        // Journal personnel ids map to the text in column 1 as
                                        // returned. No lookup in the personnel map happens here.
                                        aJournalEntry.JournalPersonnel.Add(personId, this.cleanStringNulls(prw[1].ToString()));
                                    }
                                }
                            }

                            //Looking for any units
                            using (DataSet unitDS = this._systemFMSRepository.FetchDatasetSP("usp_GetFireJournalUnit", sqlParms))
                            {
                                if (unitDS != null)
                                {
                                    foreach (DataRow urw in unitDS.Tables[0].Rows)
                                    {
                                        unitCode = urw[0].ToString();
                                        // Unit codes map to the column 1 text. A duplicate code
                                        // throws like the other sub-lists.
                                        aJournalEntry.JournalUnits.Add(unitCode, this.cleanStringNulls(urw[1].ToString()));
                                    }
                                }
                            }
                        }

                        if (aJournalEntry != null) journalEntries.Add(aJournalEntry);
                    }
                }
            }
            catch (Exception ex)
            {
                // A throw with no operand passes the same exception on with its original stack
                // trace.
                throw;
            }

            return journalEntries;
        }

        /// <summary>
        /// Folds rows from the MPS procedure into one DispatchCall per call number. Rows must
        /// arrive grouped by call number: each run of equal numbers becomes one call, and a number
        /// that reappears later starts a second object. The first row of a run sets the call
        /// fields, and every row with a unit id adds a Unit whose personnel are the non-empty ids
        /// in columns 7 to 12.
        /// </summary>
        public List<DispatchCall> GetEmsDispatchCalls(DateTime startDate, DateTime endDate, string agencyCode)
        {
            List<DispatchCall> retVal = new List<DispatchCall>();
            Dictionary<string, object> sqlParms = new Dictionary<string, object>();
            DispatchCall dispCall = null;
            string callNumber = string.Empty;
            DateTime tmDate = DateTime.Now;

            sqlParms.Add(":pstartdate", startDate.ToString(dateFormat));
            sqlParms.Add(":penddate", endDate.ToString(dateFormat));
            sqlParms.Add(":AgencyCode", agencyCode);

            DataSet results = this._systemMPSRepository.FetchDatasetSP("usp_GetEMSDispatchCalls", sqlParms);
            if (results != null)
            {
                foreach (DataRow rw in results.Tables[0].Rows)
                {
                    // Example: rows A with unit 1, A with unit 2 and B with unit 3 give call A
                    // with two units, then call B with one; B is added after the loop.
                    if (callNumber == this.cleanStringNulls(rw[0].ToString())) //Adding more unit info
                    {
                        //Add more info from the next result
                        //Since this is an SP, we need to check for nulls
                        if (!string.IsNullOrEmpty(rw[21].ToString()) && dispCall.CallClosed < (DateTime)rw[21])
                        {
                            // CallClosed keeps the latest close time seen across the rows of one
                            // call.
                            dispCall.CallClosed = (DateTime)rw[21];
                        }

                        Unit aUnit = new Unit();
                        aUnit.UnitId = this.cleanStringNulls(rw[5].ToString());
                        if (!string.IsNullOrEmpty(aUnit.UnitId))
                        {
                            List<Personnel> unitPersonnels = new List<Personnel>();
                            // Columns 7 through 12 hold up to six personnel ids per unit. Empty
                            // ones are left out.
                            for (int i = 7; i <= 12; i++)
                            {
                                Personnel aPersonnel = new Personnel();
                                aPersonnel.PersonnelID = this.cleanStringNulls(rw[i].ToString());
                                if (!string.IsNullOrEmpty(aPersonnel.PersonnelID))
                                {
                                    unitPersonnels.Add(aPersonnel);
                                }
                            }
                            // In follow-on rows Personnel is assigned even when the list is empty,
                            // while the first row of a call assigns it only when at least one id
                            // was found.
                            aUnit.Personnel = unitPersonnels;
                            dispCall.Units.Add(aUnit);
                        }
                    }
                    else
                    {
                        if (dispCall != null)
                        {
                            // A new call number closes the previous call, which is added before
                            // the new object replaces it.
                            retVal.Add(dispCall);
                        }

                        dispCall = new DispatchCall();

                        callNumber = this.cleanStringNulls(rw[0].ToString());
                        dispCall.CallNumber = callNumber;
                        if (!string.IsNullOrEmpty(rw[3].ToString()))
                        {
                            // A null start leaves CallStart at its default value.
                            dispCall.CallStart = (DateTime)rw[3];
                        }
                        if (!string.IsNullOrEmpty(rw[4].ToString()))
                        {
                            tmDate = (DateTime)rw[4];
                        }
                        else
                        {
                            tmDate = dispCall.CallStart;
                        }
                        if (!string.IsNullOrEmpty(rw[21].ToString()))
                        {
                            dispCall.CallClosed = (DateTime)rw[21];
                        }

                        // Column layout as read: reason 1, start 3, unit 5, personnel 7 to 12,
                        // jurisdiction 13, location 14, street 15, district 17, SRA 18, service
                        // area 19, zone 20, closed 21.
                        dispCall.Jurisdiction = this.cleanStringNulls(rw[13].ToString());
                        dispCall.District = this.cleanStringNulls(rw[17].ToString());
                        dispCall.CallReason = this.cleanStringNulls(rw[1].ToString());
                        dispCall.Location = this.cleanStringNulls(rw[14].ToString());
                        dispCall.StreetAddress = this.cleanStringNulls(rw[15].ToString());
                        dispCall.Zone = this.cleanStringNulls(rw[20].ToString());
                        dispCall.SRA = this.cleanStringNulls(rw[18].ToString());
                        dispCall.ServiceArea = this.cleanStringNulls(rw[19].ToString());

                        Unit aUnit = new Unit();
                        aUnit.UnitId = this.cleanStringNulls(rw[5].ToString());
                        if (!string.IsNullOrEmpty(aUnit.UnitId))
                        {
                            List<Personnel> unitPersonnels = new List<Personnel>();
                            for (int i = 7; i <= 12; i++)
                            {
                                Personnel aPersonnel = new Personnel();
                                aPersonnel.PersonnelID = this.cleanStringNulls(rw[i].ToString());
                                if (!string.IsNullOrEmpty(aPersonnel.PersonnelID.Trim()))
                                {
                                    unitPersonnels.Add(aPersonnel);
                                }
                            }
                            if (unitPersonnels.Count > 0)
                            {
                                aUnit.Personnel = unitPersonnels;
                            }
                            dispCall.Units.Add(aUnit);
                        }
                    }
                }

                //Add the last record
                if (dispCall != null)
                {
                    // The last call is added here, because calls are otherwise added only when the
                    // next call number appears.
                    retVal.Add(dispCall);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Same folding as GetEmsDispatchCalls, but the rows stream as DbDataRecord. This version
        /// also reads the reason description from column 2 and tests for null with IsDBNull instead
        /// of ToString.
        /// </summary>
        public List<DispatchCall> GetFireDispatchCalls(DateTime startDate, DateTime endDate, string agencyCode)
        {
            List<DispatchCall> retVal = new List<DispatchCall>();
            DispatchCall dispCall = null;
            string callNumber = string.Empty;
            DateTime tmDate = DateTime.Now;

            Dictionary<string, object> sqlParms = new Dictionary<string, object>();
            sqlParms.Add("pstartdate", startDate.ToString(dateFormat));
            sqlParms.Add("penddate", endDate.ToString(dateFormat));
            sqlParms.Add("AgencyCode", agencyCode);

            foreach (var rw in this._systemMPSRepository.FetchDataRecordsSP("usp_GetFireDispatchCalls", sqlParms))
            {
                // The raw column 0 string is compared with callNumber, which was stored after
                // cleanStringNulls.
                if (callNumber == rw.GetString(0)) //Adding more unit info
                {
                    //Add more info from the next result
                    //Since this is an SP, we need to check for nulls
                    if (!string.IsNullOrEmpty(this.cleanStringNulls(rw[21].ToString())) && dispCall.CallClosed < (DateTime)rw[21])
                    {
                        dispCall.CallClosed = (DateTime)rw[21];
                    }

                    Unit aUnit = new Unit();
                    aUnit.UnitId = this.cleanStringNulls(rw.GetString(5));
                    if (!string.IsNullOrEmpty(aUnit.UnitId))
                    {
                        List<Personnel> unitPersonnels = new List<Personnel>();
                        for (int i = 7; i <= 12; i++)
                        {
                            Personnel aPersonnel = new Personnel();
                            // Null personnel cells become empty strings and are skipped.
                            aPersonnel.PersonnelID = rw.IsDBNull(i) ? string.Empty : this.cleanStringNulls(rw.GetString(i));
                            if (!string.IsNullOrEmpty(aPersonnel.PersonnelID))
                            {
                                unitPersonnels.Add(aPersonnel);
                            }
                        }
                        aUnit.Personnel = unitPersonnels;
                        dispCall.Units.Add(aUnit);
                    }
                }
                else
                {
                    if (dispCall != null)
                    {
                        retVal.Add(dispCall);
                    }

                    dispCall = new DispatchCall();

                    callNumber = this.cleanStringNulls(rw.GetString(0));
                    dispCall.CallNumber = callNumber;
                    // The start time is read with GetDateTime only after IsDBNull confirms a
                    // value.
                    if (!rw.IsDBNull(3))
                    {
                        dispCall.CallStart = rw.GetDateTime(3);
                    }
                    if (!rw.IsDBNull(4))
                    {
                        tmDate = (DateTime)rw[4];
                    }
                    else
                    {
                        tmDate = dispCall.CallStart;
                    }
                    if (!rw.IsDBNull(21))
                    {
                        dispCall.CallClosed = (DateTime)rw[21];
                    }

                    dispCall.Jurisdiction = this.cleanStringNulls(rw.GetString(13));
                    dispCall.District = this.cleanStringNulls(rw.GetString(17));
                    dispCall.CallReason = this.cleanStringNulls(rw.GetString(1));
                    // Only the fire version fills CallReasonDesc. The EMS calls leave it unset.
                    dispCall.CallReasonDesc = this.cleanStringNulls(rw.GetString(2));
                    dispCall.Location = this.cleanStringNulls(rw.GetString(14));
                    dispCall.StreetAddress = this.cleanStringNulls(rw.GetString(15));
                    dispCall.Zone = this.cleanStringNulls(rw.GetString(20));
                    dispCall.SRA = this.cleanStringNulls(rw.GetString(18));
                    dispCall.ServiceArea = this.cleanStringNulls(rw.GetString(19));

                    Unit aUnit = new Unit();
                    aUnit.UnitId = this.cleanStringNulls(rw.GetString(5));
                    if (!string.IsNullOrEmpty(aUnit.UnitId))
                    {
                        List<Personnel> unitPersonnels = new List<Personnel>();
                        for (int i = 7; i <= 12; i++)
                        {
                            Personnel aPersonnel = new Personnel();
                            aPersonnel.PersonnelID = rw.IsDBNull(i) ? string.Empty : this.cleanStringNulls(rw.GetString(i));
                            if (!string.IsNullOrEmpty(aPersonnel.PersonnelID.Trim()))
                            {
                                unitPersonnels.Add(aPersonnel);
                            }
                        }
                        if (unitPersonnels.Count > 0)
                        {
                            aUnit.Personnel = unitPersonnels;
                        }
                        dispCall.Units.Add(aUnit);
                    }
                }
            }

            //Add the last record
            if (dispCall != null)
            {
                // Adds the final call once the records are exhausted.
                retVal.Add(dispCall);
            }

            return retVal;
        }

        /// <summary>
        /// Builds one ComplaintReported per record, with no grouping. Column 1 is replaced by its
        /// complaint type description, looked up without trimming, so a padded code gives an empty
        /// type.
        /// </summary>
        public List<ComplaintReported> GetComplaintsReported(DateTime startDate, DateTime endDate, string agencyCode)
        {
            List<ComplaintReported> retVal = new List<ComplaintReported>();
            Dictionary<string, object> sqlParms = new Dictionary<string, object>();

            sqlParms.Add("pstartdate", startDate.ToString(dateFormat));
            sqlParms.Add("penddate", endDate.ToString(dateFormat));
            sqlParms.Add("AgencyCode", agencyCode);

            foreach (var rw in this._systemFMSRepository.FetchDataRecordsSP("usp_GetComplaintsReported", sqlParms))
            {
                ComplaintReported complaint = new ComplaintReported();
                
                complaint.ComplaintNum = this.cleanStringNulls(rw.GetString(0));
                complaint.ComplaintType = this.GetComplaintTypeDescription(rw.GetString(1));
                complaint.CallNumber = this.cleanStringNulls(rw.GetString(2));
                complaint.Status = this.cleanStringNulls(rw.GetString(3));
                complaint.OfficerId = this.cleanStringNulls(rw.GetString(4));
                // A null report time leaves ReportedTime at its default.
                if (!rw.IsDBNull(5))
                {
                    complaint.ReportedTime = rw.GetDateTime(5);
                }
                complaint.SiteNum = this.cleanStringNulls(rw.GetString(7));
                complaint.Location = this.cleanStringNulls(rw.GetString(8));
                complaint.StreetAddress = this.cleanStringNulls(rw.GetString(9));
                complaint.Jurisdiction = this.cleanStringNulls(rw.GetString(10));
                complaint.District = this.cleanStringNulls(rw.GetString(11));

                retVal.Add(complaint);
            }

            return retVal;
        }

        /// <summary>
        /// Maps each record of the in-service procedure to an Equipment. Columns 6 and 23 are text
        /// parsed as decimals for current value and purchase price, and a value that does not parse
        /// leaves the property at its default. Column 6 is parsed here without cleanStringNulls,
        /// unlike in the other equipment methods.
        /// </summary>
        public List<Equipment> EquipmentInService(DateTime startDate, DateTime endDate, string agencyCode)
        {
            List<Equipment> retVal = new List<Equipment>();
            Dictionary<string, object> sqlParms = new Dictionary<string, object>();

            sqlParms.Add("pstartdate", startDate.ToString(dateFormat));
            sqlParms.Add("penddate", endDate.ToString(dateFormat));
            sqlParms.Add("AgencyCode", agencyCode);

            foreach (var rw in this._systemFMSRepository.FetchDataRecordsSP("usp_GetEquipInService", sqlParms))
            {
                Equipment eqp = new Equipment();
                // cost is reused for both parses. A failed TryParse sets it to zero, but only a
                // successful parse is copied into the object.
                decimal cost;
                cost = 0;

                // The start time is set only when column 19 is not null.
                if (!rw.IsDBNull(19)) eqp.StartTime = rw.GetDateTime(19);
                eqp.Category = this.cleanStringNulls(rw.GetString(1));
                eqp.CategoryId = this.cleanStringNulls(rw.GetString(2));
                eqp.Comments = this.cleanStringNulls(rw.GetString(20));
                // decimal.TryParse without a culture argument uses the current culture, so the
                // decimal separator follows the machine's settings.
                if (decimal.TryParse(rw.GetString(6), out cost))
                {
                    eqp.CurrentValue = cost;
                }
                eqp.DeptFDID = this.cleanStringNulls(rw.GetString(22));
                eqp.DeptState = this.cleanStringNulls(rw.GetString(21));
                eqp.EquipID = this.cleanStringNulls(rw.GetString(0));
                eqp.EquipType1 = this.cleanStringNulls(rw.GetString(8));
                eqp.EquipType2 = this.cleanStringNulls(rw.GetString(9));
                eqp.EquipType3 = this.cleanStringNulls(rw.GetString(10));
                eqp.Feature1 = this.cleanStringNulls(rw.GetString(11));
                eqp.Feature2 = this.cleanStringNulls(rw.GetString(12));
                eqp.Feature3 = this.cleanStringNulls(rw.GetString(13));
                eqp.Manufacturer = this.cleanStringNulls(rw.GetString(3));
                eqp.Model = this.cleanStringNulls(rw.GetString(4));
                if (decimal.TryParse(rw.GetString(23), out cost))
                {
                    eqp.PurchasePrice = cost;
                }
                eqp.SerialNumber = this.cleanStringNulls(rw.GetString(5));
                eqp.VendorName = this.cleanStringNulls(rw.GetString(7));

                retVal.Add(eqp);
            }

            return retVal;
        }

        /// <summary>
        /// Same column mapping as EquipmentInService, run over the out-of-service procedure. Both
        /// decimal columns pass through cleanStringNulls first.
        /// </summary>
        public List<Equipment> EquipmentOutOfService(DateTime startDate, DateTime endDate, string agencyCode)
        {
            List<Equipment> retVal = new List<Equipment>();
            Dictionary<string, object> sqlParms = new Dictionary<string, object>();

            sqlParms.Add("pstartdate", startDate.ToString(dateFormat));
            sqlParms.Add("penddate", endDate.ToString(dateFormat));
            sqlParms.Add("AgencyCode", agencyCode);

            foreach (var rw in this._systemFMSRepository.FetchDataRecordsSP("usp_GetEquipOutOfService", sqlParms))
            {
                Equipment eqp = new Equipment();
                decimal cost;
                cost = 0;

                if (!rw.IsDBNull(19)) eqp.StartTime = rw.GetDateTime(19);
                eqp.Category = this.cleanStringNulls(rw.GetString(1));
                eqp.CategoryId = this.cleanStringNulls(rw.GetString(2));
                eqp.Comments = this.cleanStringNulls(rw.GetString(20));
                // A text value that does not parse leaves CurrentValue unchanged.
                if (decimal.TryParse(this.cleanStringNulls(rw.GetString(6)), out cost))
                {
                    eqp.CurrentValue = cost;
                }
                eqp.DeptFDID = this.cleanStringNulls(rw.GetString(22));
                eqp.DeptState = this.cleanStringNulls(rw.GetString(21));
                eqp.EquipID = this.cleanStringNulls(rw.GetString(0));
                eqp.EquipType1 = this.cleanStringNulls(rw.GetString(8));
                eqp.EquipType2 = this.cleanStringNulls(rw.GetString(9));
                eqp.EquipType3 = this.cleanStringNulls(rw.GetString(10));
                eqp.Feature1 = this.cleanStringNulls(rw.GetString(11));
                eqp.Feature2 = this.cleanStringNulls(rw.GetString(12));
                eqp.Feature3 = this.cleanStringNulls(rw.GetString(13));
                eqp.Manufacturer = this.cleanStringNulls(rw.GetString(3));
                eqp.Model = this.cleanStringNulls(rw.GetString(4));
                // Column 23 is parsed without cleanStringNulls here, unlike column 6 above.
                if (decimal.TryParse(rw.GetString(23), out cost))
                {
                    eqp.PurchasePrice = cost;
                }
                eqp.SerialNumber = this.cleanStringNulls(rw.GetString(5));
                eqp.VendorName = this.cleanStringNulls(rw.GetString(7));

                retVal.Add(eqp);
            }

            return retVal;
        }

        /// <summary>
        /// Same Equipment mapping for the inspections procedure. Every field comes from the same
        /// column index as in the other equipment lists.
        /// </summary>
        public List<Equipment> EquipmentInspections(DateTime startDate, DateTime endDate, string agencyCode)
        {
            List<Equipment> retVal = new List<Equipment>();
            Dictionary<string, object> sqlParms = new Dictionary<string, object>();

            sqlParms.Add("pstartdate", startDate.ToString(dateFormat));
            sqlParms.Add("penddate", endDate.ToString(dateFormat));
            sqlParms.Add("AgencyCode", agencyCode);

            foreach (var rw in this._systemFMSRepository.FetchDataRecordsSP("usp_GetEquipInspections", sqlParms))
            {
                Equipment eqp = new Equipment();
                decimal cost;
                cost = 0;

                if (!rw.IsDBNull(19)) eqp.StartTime = rw.GetDateTime(19);
                eqp.Category = this.cleanStringNulls(rw.GetString(1));
                eqp.CategoryId = this.cleanStringNulls(rw.GetString(2));
                eqp.Comments = this.cleanStringNulls(rw.GetString(20));
                if (decimal.TryParse(this.cleanStringNulls(rw.GetString(6)), out cost))
                {
                    eqp.CurrentValue = cost;
                }
                eqp.DeptFDID = this.cleanStringNulls(rw.GetString(22));
                eqp.DeptState = this.cleanStringNulls(rw.GetString(21));
                eqp.EquipID = this.cleanStringNulls(rw.GetString(0));
                eqp.EquipType1 = this.cleanStringNulls(rw.GetString(8));
                eqp.EquipType2 = this.cleanStringNulls(rw.GetString(9));
                eqp.EquipType3 = this.cleanStringNulls(rw.GetString(10));
                eqp.Feature1 = this.cleanStringNulls(rw.GetString(11));
                eqp.Feature2 = this.cleanStringNulls(rw.GetString(12));
                eqp.Feature3 = this.cleanStringNulls(rw.GetString(13));
                eqp.Manufacturer = this.cleanStringNulls(rw.GetString(3));
                eqp.Model = this.cleanStringNulls(rw.GetString(4));
                if (decimal.TryParse(this.cleanStringNulls(rw.GetString(23)), out cost))
                {
                    eqp.PurchasePrice = cost;
                }
                eqp.SerialNumber = this.cleanStringNulls(rw.GetString(5));
                eqp.VendorName = this.cleanStringNulls(rw.GetString(7));

                retVal.Add(eqp);
            }

            return retVal;
        }

        /// <summary>
        /// Equipment tests use the identical column layout, and both decimals are cleaned before
        /// parsing.
        /// </summary>
        public List<Equipment> EquipmentTests(DateTime startDate, DateTime endDate, string agencyCode)
        {
            List<Equipment> retVal = new List<Equipment>();
            Dictionary<string, object> sqlParms = new Dictionary<string, object>();

            sqlParms.Add("pstartdate", startDate.ToString(dateFormat));
            sqlParms.Add("penddate", endDate.ToString(dateFormat));
            sqlParms.Add("AgencyCode", agencyCode);

            foreach (var rw in this._systemFMSRepository.FetchDataRecordsSP("usp_GetEquipTests", sqlParms))
            {
                Equipment eqp = new Equipment();
                decimal cost;
                cost = 0;

                if (!rw.IsDBNull(19)) eqp.StartTime = rw.GetDateTime(19);
                eqp.Category = this.cleanStringNulls(rw.GetString(1));
                eqp.CategoryId = this.cleanStringNulls(rw.GetString(2));
                eqp.Comments = this.cleanStringNulls(rw.GetString(20));
                if (decimal.TryParse(this.cleanStringNulls(rw.GetString(6)), out cost))
                {
                    eqp.CurrentValue = cost;
                }
                eqp.DeptFDID = this.cleanStringNulls(rw.GetString(22));
                eqp.DeptState = this.cleanStringNulls(rw.GetString(21));
                eqp.EquipID = this.cleanStringNulls(rw.GetString(0));
                eqp.EquipType1 = this.cleanStringNulls(rw.GetString(8));
                eqp.EquipType2 = this.cleanStringNulls(rw.GetString(9));
                eqp.EquipType3 = this.cleanStringNulls(rw.GetString(10));
                eqp.Feature1 = this.cleanStringNulls(rw.GetString(11));
                eqp.Feature2 = this.cleanStringNulls(rw.GetString(12));
                eqp.Feature3 = this.cleanStringNulls(rw.GetString(13));
                eqp.Manufacturer = this.cleanStringNulls(rw.GetString(3));
                eqp.Model = this.cleanStringNulls(rw.GetString(4));
                if (decimal.TryParse(this.cleanStringNulls(rw.GetString(23)), out cost))
                {
                    eqp.PurchasePrice = cost;
                }
                eqp.SerialNumber = this.cleanStringNulls(rw.GetString(5));
                eqp.VendorName = this.cleanStringNulls(rw.GetString(7));

                retVal.Add(eqp);
            }

            return retVal;
        }

        /// <summary>
        /// Purchases follow the same mapping. PurchasePrice is set only when column 23 parses.
        /// </summary>
        public List<Equipment> EquipmentPurchases(DateTime startDate, DateTime endDate, string agencyCode)
        {
            List<Equipment> retVal = new List<Equipment>();
            Dictionary<string, object> sqlParms = new Dictionary<string, object>();

            sqlParms.Add("pstartdate", startDate.ToString(dateFormat));
            sqlParms.Add("penddate", endDate.ToString(dateFormat));
            sqlParms.Add("AgencyCode", agencyCode);

            foreach (var rw in this._systemFMSRepository.FetchDataRecordsSP("usp_GetEquipPurchase", sqlParms))
            {
                Equipment eqp = new Equipment();
                decimal cost;
                cost = 0;

                if (!rw.IsDBNull(19)) eqp.StartTime = rw.GetDateTime(19);
                eqp.Category = this.cleanStringNulls(rw.GetString(1));
                eqp.CategoryId = this.cleanStringNulls(rw.GetString(2));
                eqp.Comments = this.cleanStringNulls(rw.GetString(20));
                if (decimal.TryParse(this.cleanStringNulls(rw.GetString(6)), out cost))
                {
                    eqp.CurrentValue = cost;
                }
                eqp.DeptFDID = this.cleanStringNulls(rw.GetString(22));
                eqp.DeptState = this.cleanStringNulls(rw.GetString(21));
                eqp.EquipID = this.cleanStringNulls(rw.GetString(0));
                eqp.EquipType1 = this.cleanStringNulls(rw.GetString(8));
                eqp.EquipType2 = this.cleanStringNulls(rw.GetString(9));
                eqp.EquipType3 = this.cleanStringNulls(rw.GetString(10));
                eqp.Feature1 = this.cleanStringNulls(rw.GetString(11));
                eqp.Feature2 = this.cleanStringNulls(rw.GetString(12));
                eqp.Feature3 = this.cleanStringNulls(rw.GetString(13));
                eqp.Manufacturer = this.cleanStringNulls(rw.GetString(3));
                eqp.Model = this.cleanStringNulls(rw.GetString(4));
                if (decimal.TryParse(this.cleanStringNulls(rw.GetString(23)), out cost))
                {
                    eqp.PurchasePrice = cost;
                }
                eqp.SerialNumber = this.cleanStringNulls(rw.GetString(5));
                eqp.VendorName = this.cleanStringNulls(rw.GetString(7));

                retVal.Add(eqp);
            }

            return retVal;
        }

        /// <summary>
        /// Repairs use the same layout. One Equipment is added per record, with no grouping.
        /// </summary>
        public List<Equipment> EquipmentRepairs(DateTime startDate, DateTime endDate, string agencyCode)
        {
            List<Equipment> retVal = new List<Equipment>();
            Dictionary<string, object> sqlParms = new Dictionary<string, object>();

            sqlParms.Add("pstartdate", startDate.ToString(dateFormat));
            sqlParms.Add("penddate", endDate.ToString(dateFormat));
            sqlParms.Add("AgencyCode", agencyCode);

            foreach (var rw in this._systemFMSRepository.FetchDataRecordsSP("usp_GetEquipRepairs", sqlParms))
            {
                Equipment eqp = new Equipment();
                decimal cost;
                cost = 0; 

                if (!rw.IsDBNull(19)) eqp.StartTime = rw.GetDateTime(19);
                eqp.Category = this.cleanStringNulls(rw.GetString(1));
                eqp.CategoryId = this.cleanStringNulls(rw.GetString(2));
                eqp.Comments = this.cleanStringNulls(rw.GetString(20));
                if (decimal.TryParse(this.cleanStringNulls(rw.GetString(6)), out cost))
                {
                    eqp.CurrentValue = cost;
                }
                eqp.DeptFDID = this.cleanStringNulls(rw.GetString(22));
                eqp.DeptState = this.cleanStringNulls(rw.GetString(21));
                eqp.EquipID = this.cleanStringNulls(rw.GetString(0));
                eqp.EquipType1 = this.cleanStringNulls(rw.GetString(8));
                eqp.EquipType2 = this.cleanStringNulls(rw.GetString(9));
                eqp.EquipType3 = this.cleanStringNulls(rw.GetString(10));
                eqp.Feature1 = this.cleanStringNulls(rw.GetString(11));
                eqp.Feature2 = this.cleanStringNulls(rw.GetString(12));
                eqp.Feature3 = this.cleanStringNulls(rw.GetString(13));
                eqp.Manufacturer = this.cleanStringNulls(rw.GetString(3));
                eqp.Model = this.cleanStringNulls(rw.GetString(4));
                if (decimal.TryParse(this.cleanStringNulls(rw.GetString(23)), out cost))
                {
                    eqp.PurchasePrice = cost;
                }
                eqp.SerialNumber = this.cleanStringNulls(rw.GetString(5));
                eqp.VendorName = this.cleanStringNulls(rw.GetString(7));

                retVal.Add(eqp);
            }

            return retVal;
        }

        /// <summary>
        /// Joins multi-line notes. Adjacent rows with the same troop, barracks, note type and
        /// date-time make one note, and their column 8 text pieces are joined with nothing between
        /// them. The rows must come ordered so that the lines of a note are adjacent.
        /// </summary>
        public List<FireLogNote> FireLogNotes(DateTime startDate, DateTime endDate, string agencyCode)
        {
            List<FireLogNote> retVal = new List<FireLogNote>();
            FireLogNote aNote = null;

            string troopKey = string.Empty;
            string barracksKey = string.Empty;
            string ntKey = string.Empty;
            // The starting keys are empty strings and the current time, which only a row with
            // empty troop, barracks and type and a time equal to now would match.
            DateTime dtKey = DateTime.Now;
            string noteText = string.Empty;

            Dictionary<string, object> sqlParms = new Dictionary<string, object>();

            sqlParms.Add("pstartdate", startDate.ToString(dateFormat));
            sqlParms.Add("penddate", endDate.ToString(dateFormat));
            sqlParms.Add("AgencyCode", agencyCode);

            foreach (var rw in this._systemMPSRepository.FetchDataRecordsSP("usp_GetFireLogNotes", sqlParms))
            {
                if ((troopKey == this.cleanStringNulls(rw.GetString(0))) && (barracksKey == this.cleanStringNulls(rw.GetString(1))) &&
                    (ntKey == this.cleanStringNulls(rw.GetString(3))) && (dtKey == rw.GetDateTime(2)))
                {
                    //Same ntidkey, but different textline - so just append the note text
                    //Add the next line
                    noteText = noteText + this.cleanStringNulls(rw.GetString(8));
                }
                else
                {
                    //We hit a new note so we save the note and add it to the list then create a new one
                    if (aNote != null)
                    {
                        // Example: three adjacent rows with the same key and texts A, B and C end
                        // as one note with the text ABC. The note is stored when the key changes.
                        aNote.NoteText = noteText;
                        retVal.Add(aNote);
                        noteText = string.Empty;
                    }

                    aNote = new FireLogNote();
                    // A null column 2 leaves NoteDateTime at its default.
                    if (!rw.IsDBNull(2))
                    {
                        aNote.NoteDateTime = rw.GetDateTime(2);
                    }
                    aNote.Troop = this.cleanStringNulls(rw.GetString(0));
                    aNote.Barracks = this.cleanStringNulls(rw.GetString(1));
                    aNote.Jurisdiction = this.cleanStringNulls(rw.GetString(4));
                    aNote.NoteTaker = this.cleanStringNulls(rw.GetString(6));
                    aNote.NoteType = this.cleanStringNulls(rw.GetString(3));
                    aNote.SearchDate = this.cleanStringNulls(rw.GetString(7));
                    //Starting the text
                    noteText = this.cleanStringNulls(rw.GetString(8));

                    //Setting familes
                    troopKey = aNote.Troop;
                    barracksKey = aNote.Barracks;
                    ntKey = aNote.NoteType;
                    // dtKey takes NoteDateTime, which keeps its default when column 2 is null. The
                    // next comparison reads column 2 from the record again.
                    dtKey = aNote.NoteDateTime;
                }
            }

            //add the last record
            if (aNote != null)
            {
                // The last note is stored here, because notes are otherwise stored only when the
                // key changes.
                aNote.NoteText = noteText;
                retVal.Add(aNote);
                noteText = string.Empty;
            }

            return retVal;
        }

        /// <summary>
        /// Folds rows from the EMS procedure into one PCR per PCR number, over adjacent runs. One
        /// PCR's rows can repeat units and medics; Units and PersonnelIDs collect each distinct id
        /// once, and medic names come from GetFirePersonnel.
        /// </summary>
        public List<PCR> PCRs(DateTime startDate, DateTime endDate, string agencyCode)
        {
            List<PCR> retVal = new List<PCR>();
            PCR aPCR = null;

            string pcrNumKey = string.Empty;
            string unitNumberKey = string.Empty;
            string pcrMedicKey = string.Empty;

            Dictionary<string, object> sqlParms = new Dictionary<string, object>();

            sqlParms.Add("pstartdate", startDate.ToString(dateFormat));
            sqlParms.Add("penddate", endDate.ToString(dateFormat));
            sqlParms.Add("AgencyCode", agencyCode);

            foreach (var rw in this._systemEMSRepository.FetchDataRecordsSP("usp_GetPCRs", sqlParms))
            {
                // Example: rows (U1,M1), (U1,M2), (U2,M1), (U2,M2) for one PCR give Units U1 and
                // U2 and PersonnelIDs M1 and M2. The last-seen keys skip adjacent repeats, and
                // ContainsKey skips the others.
                if (pcrNumKey == this.cleanStringNulls(rw.GetString(0)))
                {
                    //Just add the new unit number
                    if (unitNumberKey != this.cleanStringNulls(rw.GetString(7)) && !aPCR.Units.ContainsKey(this.cleanStringNulls(rw.GetString(7))))
                    {
                        // A unit already listed for this PCR is skipped.
                        aPCR.Units.Add(this.cleanStringNulls(rw.GetString(7)), string.Empty);
                        // Records the unit just added, so the next row with the same unit is
                        // skipped without a dictionary check.
                        unitNumberKey = this.cleanStringNulls(rw.GetString(7));
                    }
                    
                    //Adding an extra personnel member
                    if (pcrMedicKey != this.cleanStringNulls(rw.GetString(20)) && !aPCR.PersonnelIDs.ContainsKey(this.cleanStringNulls(rw.GetString(20))))
                    {
                        // A medic already listed for this PCR is skipped. The name costs one
                        // personnel query per medic added.
                        aPCR.PersonnelIDs.Add(this.cleanStringNulls(rw.GetString(20)), this.GetFirePersonnel(this.cleanStringNulls(rw.GetString(20))).NameWithRank);
                        // Records the medic just added. Each new medic costs one personnel query
                        // through GetFirePersonnel.
                        pcrMedicKey = this.cleanStringNulls(rw.GetString(20));
                    }

                }
                else
                {
                    //We hit a new record
                    //Add in the last record if it isn't null
                    if (aPCR != null)
                    {
                        retVal.Add(aPCR);
                    }

                    //Create a new one and fill in the commong pcr info
                    aPCR = new PCR();

                    //pcrnumkeys are not cleared out;
                    unitNumberKey = string.Empty;
                    // The unit and medic keys restart for each PCR, so ids already seen on the
                    // previous PCR are added again.
                    pcrMedicKey = string.Empty;

                    aPCR.PcrNum = this.cleanStringNulls(rw.GetString(0));
                    pcrNumKey = aPCR.PcrNum;
                    if (!rw.IsDBNull(1))
                    {
                        aPCR.ReportDate = rw.GetDateTime(1);
                    }
                    if (!rw.IsDBNull(2))
                    {
                        aPCR.DispatchedDateTime = rw.GetDateTime(2);
                    }
                    if (!rw.IsDBNull(3))
                    {
                        aPCR.InServiceDateTime = rw.GetDateTime(3);
                    }
                    aPCR.CallNum = this.cleanStringNulls(rw.GetString(4));
                    aPCR.FireIncidentNum = this.cleanStringNulls(rw.GetString(5));
                    aPCR.FireExposureNum = this.cleanStringNulls(rw.GetString(6));
                    aPCR.ReportingID = this.cleanStringNulls(rw.GetString(8));
                    aPCR.ServiceRequestedCode = this.cleanStringNulls(rw.GetString(9));
                    aPCR.PrimaryRoleCode = this.cleanStringNulls(rw.GetString(10));
                    aPCR.ReportedComplaintCode = this.cleanStringNulls(rw.GetString(11));
                    aPCR.ChiefComplaint = this.cleanStringNulls(rw.GetString(12));
                    aPCR.Jurisdiction = this.cleanStringNulls(rw.GetString(13));
                    aPCR.Location = this.cleanStringNulls(rw.GetString(14));
                    aPCR.StreetAddress = this.cleanStringNulls(rw.GetString(15));
                    aPCR.SiteNum = this.cleanStringNulls(rw.GetString(16));
                    aPCR.FireDistrict = this.cleanStringNulls(rw.GetString(17));
                    aPCR.DeptState = this.cleanStringNulls(rw.GetString(18));
                    aPCR.DeptFDID = this.cleanStringNulls(rw.GetString(19));
                    // Status is read as an int with GetInt32, while StatusID in column 23 is read
                    // as a string.
                    aPCR.Status = rw.GetInt32(22);
                    aPCR.StatusID = this.cleanStringNulls(rw.GetString(23));

                    //Adding in the first records
                    if (!rw.IsDBNull(7) && !string.IsNullOrEmpty(rw.GetString(7)))
                    {
                        // Units map to an empty string, so only the keys carry data.
                        aPCR.Units.Add(this.cleanStringNulls(rw.GetString(7)), string.Empty);
                        unitNumberKey = this.cleanStringNulls(rw.GetString(7));
                    }
                    if (!rw.IsDBNull(20) && !string.IsNullOrEmpty(rw.GetString(20)))
                    {
                        aPCR.PersonnelIDs.Add(this.cleanStringNulls(rw.GetString(20)), this.GetFirePersonnel(this.cleanStringNulls(rw.GetString(20))).NameWithRank);
                        pcrMedicKey = this.cleanStringNulls(rw.GetString(20));
                    }
                }
            }

            //add the last record
            if (aPCR != null)
            {
                // The last PCR is added after the loop, because PCRs are otherwise added only when
                // a new number appears.
                retVal.Add(aPCR);
            }

            return retVal;
        }

        /// <summary>
        /// Turns a null reference into an empty string and returns anything else unchanged,
        /// whitespace included. DBNull values already arrive as empty strings through ToString.
        /// </summary>
        private string cleanStringNulls(string thisValue)
        {
            if (thisValue == null)
            {
                return string.Empty;
            }
            else
            {
                return thisValue;
            }
        }

        /// <summary>
        /// Returns its argument unchanged.
        /// </summary>
        private DateTime cleanDateNulls(DateTime thisValue)
        {
            return thisValue;
        }

        /// <summary>
        /// Joins the trimmed date and time with one space and parses them exactly as yyyyMMdd HHmm
        /// with the invariant culture. Example: an eight-digit date with time 0930 gives 09:30 on
        /// that day, while time 930 or a blank time throws FormatException.
        /// </summary>
        private DateTime getDateTimeFromZALVERODateTimes(string zalveroDate, string zalveroTime)
        {
            CultureInfo culture = CultureInfo.InvariantCulture;
            return DateTime.ParseExact(string.Format("{0} {1}", zalveroDate.Trim(), zalveroTime.Trim()), "yyyyMMdd HHmm", culture);
        }

        /// <summary>
        /// Parses a trimmed eight-digit date to midnight of that day. Anything else, including an
        /// empty string, throws FormatException.
        /// </summary>
        private DateTime getDateTimeFromZALVERODate(string zalveroDate)
        {
            CultureInfo culture = CultureInfo.InvariantCulture;
            return DateTime.ParseExact(string.Format("{0}", zalveroDate.Trim()), "yyyyMMdd", culture);
        }
    }
}
