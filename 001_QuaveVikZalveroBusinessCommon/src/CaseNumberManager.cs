/*
 * Issues, formats and checks case and control numbers for many record types. Every file is reached
 * through a DALC class opened on a path from QuasaLin.DataFilePath. New numbers come from NEXTNUM
 * records keyed by agency code, numeric type key and sub type; each is locked, checked against the
 * year prefix and upper bound, formatted, tested for existence in its own file, and then
 * incremented. Typed numbers are completed with a year prefix, an agency part and a type suffix,
 * and arrest numbers convert to and from state OBTN values. New case records can also be created
 * from a dispatch call. Shared state is the QuasaLin settings object, an optional agency-code
 * override and the last error text, which callers read after a method returns empty or false.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

#endregion

namespace QuaveVik.Zalvero.Business.Common {
    public class CaseNumberManager : IDisposable {
        #region Fields
        /// <summary>
        /// When not blank, GetAgencyCode returns this value for every case type that reaches its
        /// default branch, ahead of the department's multi-agency settings. It is also passed as
        /// the agency to the lookup-table calls in RegistrationExists and CreateAccidentFromCall.
        /// </summary>
        private string _agencyCode = string.Empty;
        /// <summary>
        /// Holds the text of the most recent failure. Only CheckDepartReset and CheckToResetPrefix
        /// clear it, at their start, so a message from an earlier call can still be present after a
        /// later success. Read it straight after a method returns an empty string or false.
        /// </summary>
        private string _errorMessage = string.Empty;
        private bool _disposed;
        /// <summary>
        /// Supplies the department record (Depart), the installation flags, the logged-in ID and
        /// DataFilePath for every file opened here. Almost every method dereferences it, so none of
        /// them can run after Dispose has set it to null.
        /// </summary>
        private QuasaLin _quasaLin;
        /// <summary>
        /// Built in the constructor on the same QuasaLin and disposed in Dispose; it is used for
        /// the jurisdiction lookups when accidents are created from calls and for the registration
        /// category table.
        /// </summary>
        private LookupDataManager _lookupDataManager;
        #endregion

        #region Contrstuctor
        /// <summary>
        /// quasaLin must not be null, because the lookup manager built here and all later file
        /// access depend on it.
        /// </summary>
        public CaseNumberManager(QuasaLin quasaLin) {
            _quasaLin = quasaLin;
            _lookupDataManager = new LookupDataManager(_quasaLin);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Read-only to callers; it is set internally by the methods that fail or warn.
        /// </summary>
        public string ErrorMessage {
            get { return _errorMessage; }
        }

        /// <summary>
        /// Setting this to a non-blank value changes the agency code used in NEXTNUM keys and
        /// formatted numbers for most case types, through GetAgencyCode.
        /// </summary>
        public string CurrentAgencyCode {
            get { return _agencyCode; }
            set { _agencyCode = value; }
        }

        /// <summary>
        /// Standard dispose pattern. SuppressFinalize is called after the managed cleanup has run.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The _disposed flag makes repeated calls do nothing. Only the lookup manager is disposed.
        /// The QuasaLin reference is just set to null and not disposed, so its lifetime stays with
        /// whoever passed it in.
        /// </summary>
        protected internal void Dispose(bool disposing) {
            if (!_disposed) {
                if (disposing) {
                    if (_lookupDataManager != null) {
                        _lookupDataManager.Dispose();
                        _lookupDataManager = null;
                    }
                    if (_quasaLin != null) {
                        _quasaLin = null;
                    }
                }
                _disposed = true;
            }
        }

        /// <summary>
        /// Associates a case number prefix and suffix into a type/sub type structure to 
        /// allow for batch number reservation and acquisition.
        /// </summary>
        /// <param name="caseTypes">The list of type/sub types to manage the numbering for.
        /// <para>If null, a new list is created and returned.</para></param>
        /// <param name="caseType">The type of number.</param>
        /// <param name="subType">The sub type of a number.</param>
        public List<CaseTypeList> AddToCaseTypeList(List<CaseTypeList> caseTypes, CaseType caseType, string subType = "") {
            // A null list starts a new one, so the first call can pass null and keep the returned
            // list for the calls that follow.
            if (caseTypes == null) {
                caseTypes = new List<CaseTypeList>();
            }

            // Both parts are padded to fixed widths, so the enum value 8 becomes "8  " and sub
            // type "MP" becomes "MP   ". LstNextNumbers trims them again, parses the type back
            // with int.Parse, and joins the padded strings into an eight-character Tag.
            caseTypes.Add(new CaseTypeList {
                CaseType = ((int)caseType).ToString().PadRight(3, ' '),
                SubType = subType.PadRight(5, ' ')
            });

            return caseTypes;
        }

        /// <summary>
        /// Sets the allow reset value in the NEXTNUM record for the case type and sub type specified.
        /// </summary>
        /// <param name="caseType">The type of the number.</param>
        /// <param name="numberSubType">The sub type of the number.</param>
        /// <param name="allowResetYN">Indicates whether the number is allowed to reset.</param>
        /// <returns><c>True</c>, if the save was a success; Otherwise <c>False</c>.</returns>
        public bool AllowReset(CaseType caseType, string numberSubType = "", string allowResetYN = "Y") {
            // Starts as false, so the result stays false when the record is missing or the save
            // fails. A missing record is never created here.
            var returnValue = false;
            // Trimmed so that the key and the flag match the trimmed fields that AutoTrimFields
            // gives back.
            numberSubType = numberSubType.Trim();
            allowResetYN = allowResetYN.Trim();

            using (var nextNumberDALC = new NextNumDALC(_quasaLin.DataFilePath("NEXTNUM"), " ")) {
                // The NEXTNUM key is agency code, numeric type key and sub type. Each part is
                // built by the same helpers used elsewhere, so this record is the one the number
                // generators use.
                var numberObject = new NextNum {
                    AutoTrimFields = true,
                    AgencyCode = GetAgencyCode(caseType),
                    NumTypeKey = GetNumTypeKey(caseType),
                    numSubType = numberSubType
                };

                // Get the number 
                if (nextNumberDALC.Get(ref numberObject)
                    && numberObject.AgencyCode == GetAgencyCode(caseType)
                    && numberObject.NumTypeKey == GetNumTypeKey(caseType)
                    && numberObject.numSubType == numberSubType) {

                    // Only the reset flag changes. The rest of the record read by Get is written
                    // back unchanged.
                    numberObject.AllowResetYN = allowResetYN;
                    if (nextNumberDALC.InsertOrUpdate(numberObject)) {
                        returnValue = true;
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Checks if the passed case number is associated with an actual case.
        /// </summary>
        /// <param name="caseType">The type of case number</param>
        /// <param name="caseNumber">The case number to check for</param>
        /// <param name="forSystem">(Optional) The data subset to use when performing the check.</param>
        /// <param name="numberCategory">(Optional) Used only when checking for a registration case.</param>
        /// <param name="fileExtension">(Optional) Used only when checking for an image.</param>
        /// <returns><c>True</c>, If the case exists; Otherwise <c>False</c></returns>
        public bool CaseExists(CaseType caseType, string caseNumber, string forSystem = "", string numberCategory = "", string fileExtension = "") {
            // All inputs are trimmed before the type-specific check is chosen. Image and Evidence
            // share one check, Restraint is looked up by OrderExists, and only Registration uses
            // numberCategory.
            caseNumber = caseNumber.Trim();
            forSystem = forSystem.Trim();
            numberCategory = numberCategory.Trim();
            fileExtension = fileExtension.Trim();
            switch (caseType) {
                case CaseType.Call:
                    return CallExists(caseNumber, forSystem);

                case CaseType.Incident:
                    return IncidentExists(caseNumber, forSystem);

                case CaseType.Arrest:
                    return ArrestExists(caseNumber, forSystem);

                case CaseType.Warrant:
                    return WarrantExists(caseNumber, forSystem);

                case CaseType.FieldInterview:
                    return FieldInterviewExists(caseNumber, forSystem);

                case CaseType.Restraint:
                    return OrderExists(caseNumber, forSystem);

                case CaseType.Accident:
                    return AccidentExists(caseNumber, forSystem);

                case CaseType.Citation:
                    return CitationExists(caseNumber, forSystem);

                case CaseType.Gang:
                    return GangExists(caseNumber, forSystem);

                case CaseType.DVSA:
                    return DVSAExists(caseNumber, forSystem);

                case CaseType.MasterNames:
                    return MasternamesExists(caseNumber, forSystem);

                case CaseType.Registration:
                    return RegistrationExists(caseNumber, numberCategory, forSystem);

                case CaseType.Lineup:
                    return LineupExists(caseNumber, forSystem);

                case CaseType.Image:
                case CaseType.Evidence:
                    return ImageExists(caseNumber, forSystem, fileExtension);

                case CaseType.FireIncident:
                    return FireIncidentExists(caseNumber, forSystem);

                case CaseType.StateOBTN:
                    return StateOBTNExists(caseNumber, forSystem);

                case CaseType.Jail:
                    return JailExists(caseNumber, forSystem);

                default:
                    // Any type not listed above, such as ECitation, Goodwill or Division, throws
                    // here. That includes callers that reach this method through CaseNumberExists.
                    throw new NotSupportedException();
            }
        }
        /// <summary>
        /// Every *Exists helper follows the same pattern. A key object is filled with the case
        /// number, Get on the DALC reports whether a matching record was found, and the key object
        /// is disposed after the DALC has been closed. forSystem is passed to DataFilePath and
        /// chooses which data set is searched.
        /// </summary>
        private bool CallExists(string caseNumber, string forSystem = "") {
            var returnValue = false;

            caseNumber = caseNumber.Trim();

            var dispatch = new Dispatch {
                AutoTrimFields = true,
                CallNum = caseNumber
            };

            using (var dispatchDALC = new DispatchDALC(_quasaLin.DataFilePath("DISPATCH", forSystem), " ")) {
                returnValue = dispatchDALC.Get(ref dispatch); //sets the result to success or fail

            }
            if (dispatch != null) {
                dispatch.Dispose();
                dispatch = null;
            }
            return returnValue;
        }

        /// <summary>
        /// Looks up the INCIDENT file by IncidentNum.
        /// </summary>
        private bool IncidentExists(string caseNumber, string forSystem = "") {
            var returnValue = false;

            caseNumber = caseNumber.Trim();

            var incident = new Incident {
                AutoTrimFields = true,
                IncidentNum = caseNumber
            };

            using (var incidentDALC = new IncidentDALC(_quasaLin.DataFilePath("INCIDENT", forSystem), " ")) {
                returnValue = incidentDALC.Get(ref incident);
            }
            if (incident != null) {
                incident.Dispose();
                incident = null;
            }
            return returnValue;
        }

        /// <summary>
        /// Looks up the ARREST file by ArrestNum.
        /// </summary>
        private bool ArrestExists(string caseNumber, string forSystem = "") {
            var returnValue = false;

            caseNumber = caseNumber.Trim();

            var arrest = new Arrest {
                AutoTrimFields = true,
                ArrestNum = caseNumber
            };

            using (var arrestDALC = new ArrestDALC(_quasaLin.DataFilePath("ARREST", forSystem), " ")) {
                returnValue = arrestDALC.Get(ref arrest);
            }

            if (arrest != null) {
                arrest.Dispose();
                arrest = null;
            }

            return returnValue;
        }

        /// <summary>
        /// Looks up the WARRANT file by WarrantNum.
        /// </summary>
        private bool WarrantExists(string caseNumber, string forSystem = "") {
            var returnValue = false;

            caseNumber = caseNumber.Trim();

            var warrant = new Warrant {
                AutoTrimFields = true,
                WarrantNum = caseNumber
            };

            using (var warrantDALC = new WarrantDALC(_quasaLin.DataFilePath("WARRANT", forSystem), " ")) {
                returnValue = warrantDALC.Get(ref warrant);
            }

            if (warrant != null) {
                warrant.Dispose();
                warrant = null;
            }

            return returnValue;
        }

        /// <summary>
        /// Looks up the FI file by FieldNum.
        /// </summary>
        private bool FieldInterviewExists(string caseNumber, string forSystem = "") {
            var returnValue = false;

            caseNumber = caseNumber.Trim();

            var FI = new FI {
                AutoTrimFields = true,
                FieldNum = caseNumber
            };

            using (var FIDALC = new FIDALC(_quasaLin.DataFilePath("FI", forSystem), " ")) {
                returnValue = FIDALC.Get(ref FI);
            }

            if (FI != null) {
                FI.Dispose();
                FI = null;
            }

            return returnValue;
        }

        /// <summary>
        /// The Restraint case type is checked here, in the RESTRAIN file by RestraintNum.
        /// </summary>
        private bool OrderExists(string caseNumber, string forSystem = "") {
            var returnValue = false;

            caseNumber = caseNumber.Trim();

            var restrain = new Restrain {
                AutoTrimFields = true,
                RestraintNum = caseNumber
            };

            using (var restrainDALC = new RestrainDALC(_quasaLin.DataFilePath("RESTRAIN", forSystem), " ")) {
                returnValue = restrainDALC.Get(ref restrain);
            }

            if (restrain != null) {
                restrain.Dispose();
                restrain = null;
            }

            return returnValue;
        }

        private bool AccidentExists(string caseNumber, string forSystem = "") {
            var returnValue = false;

            caseNumber = caseNumber.Trim();
            // The file depends on the department state. The codes listed in StateUsesACtrl keep
            // accidents in ACTRL keyed by AccidentNum; every other state uses CRASH keyed by
            // CaseNum. CreateAccidentFromCall makes the same choice, so a created accident is
            // found here again.
            if (StateUsesACtrl()) {
                var aCtrl = new ACtrl {
                    AutoTrimFields = true,
                    AccidentNum = caseNumber
                };

                using (var aCtrlDALC = new ACtrlDALC(_quasaLin.DataFilePath("ACTRL", forSystem), " ")) {
                    returnValue = aCtrlDALC.Get(ref aCtrl);
                }

                if (aCtrl != null) {
                    aCtrl.Dispose();
                    aCtrl = null;
                }
            } else {
                var crash = new Crash {
                    AutoTrimFields = true,
                    CaseNum = caseNumber
                };

                using (var crashDALC = new CrashDALC(_quasaLin.DataFilePath("CRASH", forSystem), " ")) {
                    returnValue = crashDALC.Get(ref crash);
                }

                if (crash != null) {
                    crash.Dispose();
                    crash = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Citations are looked up in CITHEAD by CitationNum.
        /// </summary>
        private bool CitationExists(string caseNumber, string forSystem = "") {
            var returnValue = false;

            caseNumber = caseNumber.Trim();

            var citation = new Cithead {
                AutoTrimFields = true,
                CitationNum = caseNumber
            };

            using (var citationDALC = new CitheadDALC(_quasaLin.DataFilePath("CITHEAD", forSystem), " ")) {
                returnValue = citationDALC.Get(ref citation);
            }
            if (citation != null) {
                citation.Dispose();
                citation = null;
            }
            return returnValue;
        }

        /// <summary>
        /// Looks up the DVSA file by DVSANumber.
        /// </summary>
        private bool DVSAExists(string caseNumber, string forSystem = "") {
            var returnValue = false;

            caseNumber = caseNumber.Trim();

            var DVSA = new DVSA {
                AutoTrimFields = true,
                DVSANumber = caseNumber
            };

            using (var DVSADALC = new DVSADALC(_quasaLin.DataFilePath("DVSA", forSystem), " ")) {
                returnValue = DVSADALC.Get(ref DVSA);
            }

            if (DVSA != null) {
                DVSA.Dispose();
                DVSA = null;
            }
            return returnValue;
        }

        private bool GangExists(string caseNumber, string forSystem = "") {
            var returnValue = false;

            caseNumber = caseNumber.Trim();

            var gang = new Gang {
                AutoTrimFields = true,
                GangNumber = caseNumber
            };

            using (var gangDALC = new GangDALC(_quasaLin.DataFilePath("GANG", forSystem), " ")) {
                // Gang records are read on key number 1, not on the default key used by the other
                // checks.
                returnValue = gangDALC.Get(ref gang, 1);
            }

            if (gang != null) {
                gang.Dispose();
                gang = null;
            }
            return returnValue;
        }

        private bool MasternamesExists(string caseNumber, string forSystem = "") {
            var returnValue = false;

            caseNumber = caseNumber.Trim();

            // The master-names number is matched against the SSN field, the same field that
            // GetNewSSN fills from the MasterNames next number.
            var nms = new Nms {
                AutoTrimFields = true,
                SSN = caseNumber
            };

            using (var nmsDALC = new NmsDALC(_quasaLin.DataFilePath("NMS", forSystem), " ")) {
                returnValue = nmsDALC.Get(ref nms);
            }

            if (nms != null) {
                nms.Dispose();
                nms = null;
            }

            return returnValue;
        }

        private bool RegistrationExists(string caseNumber, string numberCategory, string forSystem = "") {
            var returnValue = false;

            caseNumber = caseNumber.Trim();
            numberCategory = numberCategory.Trim();

            var reg = new Reg {
                AutoTrimFields = true
            };

            using (var registrationDALC = new RegDALC(_quasaLin.DataFilePath("REG", forSystem), " ")) {
                // With a category given, a single lookup on category plus number decides the
                // result.
                if (!string.IsNullOrEmpty(numberCategory)) {
                    reg.RegistrationCategory = numberCategory;
                    reg.RegistrationNum = caseNumber;
                    returnValue = registrationDALC.Get(ref reg);
                } else {
                    // Without a category, each value of lookup table "4300" for the current agency
                    // is tried as the category in turn, and the loop stops at the first hit. An
                    // empty table leaves the result false.
                    var list = _lookupDataManager.GetLookupTable(LookupTableType.RMTables,
                        "4300", CurrentAgencyCode);

                    foreach (KeyValuePair<string, string> kvp in list) {
                        reg.RegistrationCategory = kvp.Value;
                        reg.RegistrationNum = caseNumber;
                        if (registrationDALC.Get(ref reg)) {
                            returnValue = true;
                            break;
                        }
                    }
                }
            }
            if (reg != null) {
                reg.Dispose();
                reg = null;
            }

            return returnValue;
        }

        private bool FireIncidentExists(string caseNumber, string forSystem = "") {
            var returnValue = false;

            caseNumber = caseNumber.Trim();

            var N5_1a = new N5_1a {
                AutoTrimFields = true,
                IncidentNum = caseNumber
            };

            using (var N5_1aDALC = new N5_1aDALC(_quasaLin.DataFilePath("N5_1A", forSystem), " ")) {
                // GetList on key 0 is used in place of Get, and any match at all counts as
                // existing.
                returnValue = N5_1aDALC.GetList(N5_1a, 0).Count > 0;
            }

            N5_1a.Dispose();
            N5_1a = null;

            return returnValue;
        }

        /// <summary>
        /// A State OBTN number counts as existing only if an arrest carrying it in MANS (read on
        /// key 7) has an ArrestDate whose first four characters equal the current four-digit year.
        /// The same number in an earlier year's arrest does not count.
        /// </summary>
        private bool StateOBTNExists(string caseNumber, string forSystem = "") {
            var returnValue = false;

            caseNumber = caseNumber.Trim();

            var arrest = new Arrest {
                AutoTrimFields = true,
                MANS = caseNumber
            };

            using (var ArrestDALC = new ArrestDALC(_quasaLin.DataFilePath("ARREST", forSystem), " ")) {
                foreach (Arrest arr in ArrestDALC.GetList(arrest, 7)) {
                    if (arr.ArrestDate.Substring(0, 4) == DateTime.Now.Year.ToString()) {
                        returnValue = true;
                        break;
                    }
                }
            }

            if (arrest != null) {
                arrest.Dispose();
                arrest = null;
            }

            return returnValue;
        }

        private bool JailExists(string caseNumber, string forSystem = "") {
            var returnValue = false;

            caseNumber = caseNumber.Trim();

            var Jailctrl = new Jailctrl {
                AutoTrimFields = true,
                JailNum = caseNumber
            };

            using (var JailctrlDALC = new JailctrlDALC(_quasaLin.DataFilePath("JAILCTRL", forSystem), " ")) {
                returnValue = JailctrlDALC.Get(ref Jailctrl);
            }

            if (Jailctrl != null) {
                Jailctrl.Dispose();
                Jailctrl = null;
            }

            return returnValue;
        }


        private bool ImageExists(string caseNumber, string forSystem = "", string fileExtension = "") {
            var returnValue = false;

            caseNumber = caseNumber.Trim();
            fileExtension = fileExtension.Trim();

            // With no extension given, the extension is taken from the number itself. For example,
            // "123.jpg" gives ".jpg".
            if (string.IsNullOrEmpty(fileExtension)) {
                fileExtension = Path.GetExtension(caseNumber);
            }

            // The last four characters are compared without regard to case, which matches a dot
            // plus a three-letter extension. "123" with ".jpg" becomes "123.jpg", while "123.JPG"
            // with ".jpg" stays as it is. A number shorter than four characters makes Substring
            // throw.
            if (caseNumber.Substring(caseNumber.Length - 4, 4).ToUpper() != fileExtension.ToUpper()) {
                caseNumber = caseNumber + fileExtension;
            }

            var images = new Images {
                AutoTrimFields = true,
                FileName = caseNumber
            };

            using (var imagesDALC = new ImagesDALC(_quasaLin.DataFilePath("IMAGES", forSystem), " ")) {
                // Images are searched on key 4 by FileName. Any matching row counts.
                returnValue = imagesDALC.GetList(images, 4).Count > 0;
            }
            images.Dispose();
            images = null;

            return returnValue;
        }

        /// <summary>
        /// Lineups are stored as IMAGES rows. A file name counts only when at least one row with
        /// that name has ImageType "L".
        /// </summary>
        private bool LineupExists(string caseNumber, string forSystem = "") {
            var returnValue = false;

            caseNumber = caseNumber.Trim();

            var images = new Images {
                AutoTrimFields = true,
                FileName = caseNumber
            };

            using (var imagesDALC = new ImagesDALC(_quasaLin.DataFilePath("IMAGES", forSystem), " ")) {
                foreach (Images img in imagesDALC.GetList(images, 4)) {
                    if (img.ImageType.Trim() == "L") {
                        returnValue = true;
                        break;
                    }
                }
            }
            if (images != null) {
                images.Dispose();
                images = null;
            }

            return returnValue;
        }

        /// <summary>
        /// Gets the OBTN number portion of the OBTN for the specified case number.
        /// </summary>
        /// <param name="caseNumber">The case number.</param>
        public string CaseNum2OBT_NUM(string caseNumber) {
            // Adds five spaces, drops the first four characters and trims. The padding keeps
            // Substring(4) in range when CaseNum2OBTN returns an empty or short value; for
            // example, "" becomes "     " and then an empty result.
            return (CaseNum2OBTN(caseNumber) + new string(' ', 5)).Substring(4).Trim();
        }

        /// <summary>
        /// Converts the passed case number into an OBTN number.
        /// </summary>
        /// <param name="caseNumber">The arrest case number.</param>
        public string CaseNum2OBTN(string caseNumber) {
            // The first two characters of caseNumber must parse as a short integer, or
            // Convert.ToInt16 throws.
            var fullYear = string.Empty;
            var mansNumber = string.Empty;

            // Only in "C" numbering mode is the arrest's MANS value read and passed on. In that
            // mode GetOBTNNumber uses it in place of the sequence taken from the number.
            if (_quasaLin.Depart.AllowCaseNumGenYNM == "C") {
                using (var arrestDALC = new ArrestDALC(_quasaLin.DataFilePath("ARREST"), " ")) {
                    var arrestObject = new Arrest();
                    arrestObject.ArrestNum = caseNumber;
                    if (arrestDALC.Get(ref arrestObject)) {
                        mansNumber = arrestObject.MANS.Trim();
                    }
                    if (arrestObject != null) {
                        arrestObject.Dispose();
                        arrestObject = null;
                    }
                }
            }

            // The two leading digits get the century "19" when they are above 80 and "20"
            // otherwise. Together with "0101" they form the eight-character date-style string that
            // FormatOBTNNumber cuts from.
            if (Convert.ToInt16(caseNumber.Substring(0, 2)) > 80) {
                fullYear = "19";
            } else {
                fullYear = "20";
            }

            return GetOBTNNumber(caseNumber, fullYear + caseNumber.Substring(0, 2) + "0101", mansNumber);
        }

        /// <summary>
        /// Same as CaseExists. The number generators and SetNextNumber call this name.
        /// </summary>
        public bool CaseNumberExists(CaseType caseType, string caseNumber, string forSystem = "", string numberCategory = "", string fileExtension = "") {
            return CaseExists(caseType, caseNumber, forSystem, numberCategory, fileExtension);
        }

        /// <summary>
        /// Determines whether the number of the specified case type can be reset at the year change.
        /// </summary>
        /// <param name="caseType">The case type.</param>
        public bool CaseTypeCanReset(CaseType caseType) {
            // CheckToResetPrefix asks this method whether a year change may reset the prefix and
            // counter for a type. The fixed-sequence types listed first never reset.
            switch (caseType) {
                case CaseType.MasterNames:
                case CaseType.Registration:
                case CaseType.StateOBTN:
                case CaseType.NumIbrExecResp:
                case CaseType.Gang:
                case CaseType.Lineup:
                case CaseType.Image:
                case CaseType.Evidence:
                    return false;

                case CaseType.ECitation:
                    // ECitation may reset only when LapPakInstalled is false.
                    return !_quasaLin.LapPakInstalled;

                case CaseType.Incident:
                case CaseType.Warrant:
                case CaseType.Arrest:
                case CaseType.Restraint:
                case CaseType.FieldInterview:
                case CaseType.Accident:
                case CaseType.Jail:
                case CaseType.Call:
                    return true;

                case CaseType.DVSA:
                    // DVSA resets only for a department with state "RI" and UseDVSAYN "Y".
                    if (_quasaLin.Depart.State == "RI" && _quasaLin.Depart.UseDVSAYN == "Y") {
                        return true;
                    }
                    return false;

                default:
                    // Types not listed never reset with LapPakInstalled set. Otherwise they reset
                    // unless they use an upper bound, so NumIbrReviewNum, NumIbrHasBeenReviewed
                    // and Division return false here.
                    if (_quasaLin.LapPakInstalled) {
                        return false;
                    }
                    return !UpperBoundActive(caseType);
            }
        }

        public bool CreateCaseFromCallInformation(CaseType caseType, Dispatch callInfo, string caseNumber) {
            // Delegates with an empty status, which the incident creator stores as the status.
            return CreateCaseFromCallInformation(caseType, callInfo, caseNumber, string.Empty);
        }

        /// <summary>
        /// Creates a case of the specified type from the information of a call.
        /// </summary>
        /// <param name="caseType">The type of case to create.</param>
        /// <param name="callInfo">The call to take the information from.</param>
        /// <param name="caseNumber">The number of the new case.</param>
        /// <param name="status">The status of the new case (used for incidents only).</param>
        public bool CreateCaseFromCallInformation(CaseType caseType, Dispatch callInfo, string caseNumber, string status) {
            // Accident, Arrest, Citation, ECitation, FieldInterview and Incident have creators.
            // Citation and ECitation share one creator with a flag, and any other type throws
            // NotSupportedException.
            switch (caseType) {
                case CaseType.Accident:
                    return CreateAccidentFromCall(callInfo, caseNumber);

                case CaseType.Arrest:
                    return CreateArrestFromCall(callInfo, caseNumber);

                case CaseType.Citation:
                    return CreateCitationFromCall(callInfo, false, caseNumber);

                case CaseType.ECitation:
                    return CreateCitationFromCall(callInfo, true, caseNumber);

                case CaseType.FieldInterview:
                    return CreateFieldInterviewFromCall(callInfo, caseNumber);

                case CaseType.Incident:
                    return CreateIncidentFromCall(callInfo, caseNumber, status);

                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Formats the control number.
        /// </summary>
        /// <param name="numberValue">The number value.</param>
        /// <param name="maxSize">Maximum size.</param>
        /// <param name="prefix">The prefix.</param>
        /// <param name="suffix">The suffix.</param>
        /// <param name="manualAssignment">The manual assignment.</param>
        /// <param name="troop">The troop.</param>
        /// <param name="barracks">The barracks.</param>
        /// <param name="errorFlag">The error flag.</param>
        /// <param name="errorText">The error text.</param>
        /// <param name="ignoreYearTest">if set to <c>true</c> [ignore year test].</param>
        public void FormatControlNumber(ref string numberValue, short maxSize, string prefix, string suffix,
            string manualAssignment, string troop, string barracks, ref short errorFlag, ref string errorText,
            bool ignoreYearTest = false) {
            var controlNumberPrefix = string.Empty;
            var casePrefix = string.Empty;
            var controlNumberSuffix = string.Empty;
            var numberPrefix = 0;
            var numberSuffix = 0;

            // Worked case without the central police database. With prefix "ab-", suffix "SS" and
            // manualAssignment "A", the prefix part becomes "ab-" and the suffix "-SS". The value
            // "57" is under the limit and not yet prefixed, so it becomes "ab-57", then
            // "ab-57-SS". A value typed as "ab-57" keeps its dash and also ends as "ab-57-SS".
            numberValue = numberValue.Trim();
            // prefix must hold at least two characters. Only its first two count in the length
            // calculation. Without the central police database the whole prefix is prepended
            // below; with it, the prefix part including the agency part is prepended.
            controlNumberPrefix = prefix.Substring(0, 2);
            controlNumberSuffix = suffix.Trim();
            // Manual mode applies only when manualAssignment is "M" and a suffix exists. In that
            // mode no prefix is built and only the suffix is ensured at the end of the method.
            // With an empty suffix, "M" falls through to the automatic path.
            var isManualAssignment = manualAssignment == "M" && controlNumberSuffix.Length > 0;
            if (isManualAssignment) {
                controlNumberPrefix = string.Empty;
            } else {
                // The agency part inside the prefix depends on the flags. With the central police
                // database and state police, state "MA" uses barracks alone and other states use
                // troop plus barracks. Without state police it is the troop, and without the
                // central database it is empty.
                if (_quasaLin.CentralPoliceDB) {
                    if (_quasaLin.StatePolice) {
                        if (_quasaLin.Depart.State == "MA") {
                            casePrefix = barracks.Trim();
                        } else {
                            casePrefix = troop.Trim() + barracks.Trim();
                        }
                    } else {
                        casePrefix = troop.Trim();
                    }
                } else {
                    casePrefix = string.Empty;
                }
                // The prefix part always ends with "-" in the automatic path, which the
                // already-prefixed test relies on.
                controlNumberPrefix += casePrefix + "-";
            }

            if (controlNumberSuffix.Length > 0) {
                controlNumberSuffix = "-" + controlNumberSuffix;
            }

            numberPrefix = controlNumberPrefix.Length;
            numberSuffix = controlNumberSuffix.Length;
            // Position of the first '~'. A value is auto-prefixed only when it has no '~' or has
            // one as its first character, because IndexOf gives -1 or 0 in those cases.
            var tempNum = numberValue.IndexOf('~');
            if (!isManualAssignment) {
                // An existing suffix is removed first, so that it is not counted against the
                // length limit and is not doubled when it is added back below.
                if (numberValue.EndsWith(controlNumberSuffix)) {
                    numberValue = numberValue.Substring(0, numberValue.Length - numberSuffix);
                }
                // Room left for the bare number. With maxSize 20 and the three-character "ab-" and
                // "-SS" parts, values of up to 14 characters are prefixed; longer values are left
                // as typed.
                var tempSize = maxSize - (numberPrefix + numberSuffix);
                if (numberValue.Length <= tempSize && tempNum <= 0) {
                    // A '-' at the last index of the prefix part marks the value as
                    // already prefixed, and it is kept as typed. The space padding keeps Substring
                    // in range for short values.
                    if ((numberValue + new string(' ', numberPrefix)).Substring(numberPrefix - 1, 1) != "-") {
                        // LapPakInstalled installations must have a prefix whose first two
                        // characters equal the current two-digit year unless ignoreYearTest is
                        // set. Otherwise an error is flagged, and the check just below then
                        // empties the number.
                        if (_quasaLin.LapPakInstalled && !ignoreYearTest) {
                            if (prefix.Substring(0, 2) != DateTime.Now.ToString("yy")) {
                                errorFlag = -1;
                                errorText =
                                    "Because of the year change this case cannot be formatted automatically." +
                                    Environment.NewLine +
                                    "You are required to type in the case prefix until the laptop has been updated with the correct information.";
                            }
                        }

                        // With the central database the built prefix, including the agency part
                        // and the dash, is prepended. Otherwise the caller's prefix is prepended
                        // unchanged.
                        numberValue = (_quasaLin.CentralPoliceDB ? controlNumberPrefix : prefix) + numberValue;
                    } else {
                        // For a value already prefixed on a LapPakInstalled installation, its
                        // first two characters must be numeric to count as a year.
                        if (_quasaLin.LapPakInstalled) {
                            if (!StringHelper.IsNumeric(numberValue.Substring(0, 2))) {
                                errorFlag = -1;
                                errorText = "Invalid year prefix entered";
                            }
                        }
                    }
                }
                // An error flagged here, or passed in already set to -1 by the caller, empties the
                // number and skips the suffix.
                if (errorFlag == -1) {
                    numberValue = string.Empty;
                    return;
                }

                numberValue = numberValue + controlNumberSuffix;
                return;
            }

            // Manual path: only the suffix is added, and only when the value does not already end
            // with it.
            if (!numberValue.EndsWith(controlNumberSuffix)) {
                numberValue = numberValue + controlNumberSuffix;
            }
        }

        /// <summary>
        /// Returns true for values that need no formatting or can be formatted: upper-bound types,
        /// "NEW", empty input and numbers already on file. It returns false, with _errorMessage
        /// set, only for the two LapPakInstalled year problems below. ValidateField uses the result
        /// as its field check.
        /// </summary>
        public bool FormatControlNumber(CaseType caseType, string caseNumber, string numberSubType = "") {
            caseNumber = caseNumber.Trim();
            numberSubType = numberSubType.Trim();

            if (UpperBoundActive(caseType)) {
                return true;
            }
            // This comparison is case-sensitive, so only the exact text "NEW" passes here.
            if (caseNumber == "NEW") {
                return true;
            }
            if (string.IsNullOrEmpty(caseNumber)) {
                return true;
            }
            if (CaseNumberExists(caseType, caseNumber)) {
                return true;
            }
            // The expected prefix is the first two characters of the type's next-number prefix,
            // plus the agency addition and a dash. For example, "ab-" and agency "X" give "abX-".
            var numberPrefix = (GetNumberPrefix(caseType, numberSubType).Substring(0, 2) + GetPrefixAddition(caseType) + "-").Trim();
            var numberSuffix = GetCaseTypeSuffix(caseType).Trim();
            if (!string.IsNullOrEmpty(numberSuffix)) {
                numberSuffix = ("-" + numberSuffix).Trim();
            }
            // With suffix "SS" and sub type "MP", the expected tail becomes ".MP-SS"; without a
            // sub type it stays "-SS".
            if (!string.IsNullOrEmpty(numberSuffix) && !string.IsNullOrEmpty(numberSubType)) {
                numberSuffix = "." + numberSubType + numberSuffix;
            }
            // The tail is stripped before the second existence test, so "abX-57.MP-SS" is tested
            // again as "abX-57".
            if (StringHelper.Right(caseNumber, numberSuffix.Length) == numberSuffix) {
                caseNumber = StringHelper.Left(caseNumber, caseNumber.Length - numberSuffix.Length);
            }
            // When only the sub type remains at the end, for example "57.MP", it is removed
            // together with its dot.
            if (!string.IsNullOrEmpty(numberSubType) && StringHelper.Right(caseNumber, numberSubType.Length) == numberSubType) {
                caseNumber = StringHelper.Left(caseNumber, caseNumber.Length - (numberSubType + ".").Length);
            }
            if (CaseNumberExists(caseType, caseNumber)) {
                return true;
            }
            // This is the same already-prefixed dash test as in the ref overload, done through the
            // StringHelper helpers.
            if (StringHelper.Mid(caseNumber + StringHelper.Space(numberPrefix.Length), numberPrefix.Length - 1, 1) != "-") {
                // On LapPakInstalled installations, the prefix's first two characters must equal
                // the last two characters of DateTimeHelper.GetCurrentDate(), or the number is
                // rejected with the year-change message.
                if (_quasaLin.LapPakInstalled && StringHelper.Left(numberPrefix, 2) != StringHelper.Right(DateTimeHelper.GetCurrentDate(), 2)) {
                    caseNumber = string.Empty;
                    _errorMessage = "Because of the year change this case cannot be formatted automatically." +
                                   Environment.NewLine + "You are required to type in the case prefix until the laptop has been updated with the correct information.";
                    return false;
                }
                caseNumber = numberPrefix + caseNumber;
            } else {
                if (_quasaLin.LapPakInstalled) {
                    if (!StringHelper.IsNumeric(StringHelper.Left(caseNumber, 2))) {
                        caseNumber = string.Empty;
                        _errorMessage = "Invalid year prefix entered";
                        return false;
                    }
                }
            }
            caseNumber = caseNumber + numberSuffix;
            return true;
        }

        /// <summary>
        /// Call numbers get only an agency part and a dash, within a 15-character limit. With the
        /// central dispatch database and troop "T1" without state police, "1234" becomes "T1-1234",
        /// and "T1-1234" stays as it is.
        /// </summary>
        public void FormatMPSControlNumber(ref string controlNumber) {
            var prefix = string.Empty;
            var department = string.Empty;
            int numberX;
            int numberY;
            int position;

            controlNumber = controlNumber.Trim();

            // The agency part uses the same troop and barracks rules as the case prefix, but it is
            // switched by CentralDispDB, not by the central police flag.
            if (_quasaLin.CentralDispDB) {
                if (_quasaLin.StatePolice) {
                    if (_quasaLin.Depart.State == "MA") {
                        department = _quasaLin.Depart.Barracks.Trim();
                    } else {
                        department = _quasaLin.Depart.Troop.Trim() + _quasaLin.Depart.Barracks.Trim();
                    }
                } else {
                    department = _quasaLin.Depart.Troop.Trim();
                }
            }

            // Without the central dispatch database the prefix is a lone "-". numberX is then 1,
            // and any value not starting with "-" gets it prepended.
            prefix = prefix + department + "-";
            numberX = prefix.Length;
            position = controlNumber.IndexOf('~');
            numberY = 15 - numberX;
            // Values longer than the room left, or with a '~' after the first character, are left
            // unchanged.
            if (controlNumber.Length <= numberY && position <= 0) {
                if ((controlNumber + new string(' ', numberX)).Substring(numberX - 1, 1) != "-") {
                    controlNumber = prefix + controlNumber;
                }
            }
        }
        public void FormatCallNumber(ref string controlNumber) {
            // Only numbers that are not already on file as calls are formatted, so an existing
            // call number is never rewritten.
            if (!CaseExists(CaseType.Call, controlNumber)) {
                FormatMPSControlNumber(ref controlNumber);
            }
        }
        /// <summary>
        /// Formats the case number for the specified type.
        /// </summary>
        /// <param name="numberType">Type of the number.</param>
        /// <param name="numberValue">The case number value.</param>
        /// <param name="errorFlag">Out parameter indicating an error occurred; <c>-1</c> is error. Otherwise <c>0</c></param>
        /// <param name="errorText">Out parameter containing a detailed error description; Otherwise String.Empty</param>
        public void FormatNum(CaseType numberType, ref string numberValue, ref short errorFlag, ref string errorText) {
            // Both outputs are reset first. FormatControlNumber's error check therefore sees only
            // errors raised during this call.
            errorFlag = 0;
            errorText = string.Empty;

            numberValue = numberValue.Trim();

            // "NEW" is left for the caller to replace with a generated number.
            if (numberValue == "NEW") {
                return;
            }

            // Only these nine types can be formatted here. Any other type gets the text "NOT
            // SUPPORTED TYPE" as both the value and the error text, with the flag set to -1.
            if (numberType != CaseType.Incident && numberType != CaseType.Warrant && numberType != CaseType.Arrest &&
                numberType != CaseType.Restraint && numberType != CaseType.FieldInterview &&
                numberType != CaseType.Accident
                && numberType != CaseType.Jail && numberType != CaseType.Goodwill && numberType != CaseType.DVSA) {
                numberValue = "NOT SUPPORTED TYPE";
                errorFlag = -1;
                errorText = numberValue;
                return;
            }

            if (!CaseExists(numberType, numberValue)) {
                // Numbers already on file are left as typed. Otherwise formatting uses a
                // 20-character limit, the department case prefix and the type suffix, and passes
                // AllowCaseNumGenYNM as the manual-assignment switch, so departments set to "M"
                // get manual formatting.
                FormatControlNumber(ref numberValue, 20, _quasaLin.Depart.CasePrefix, GetCaseTypeSuffix(numberType),
                                   _quasaLin.Depart.AllowCaseNumGenYNM, _quasaLin.Depart.Troop, _quasaLin.Depart.Barracks, ref errorFlag,
                                   ref errorText);
            }
        }

        /// <summary>
        /// Formats the OBTN number.
        /// </summary>
        /// <param name="arrestNumber">The arrest number.</param>
        /// <param name="arrestDate">The arrest date.</param>
        /// <param name="obtnPrefix">The obtn prefix.</param>
        /// <param name="obtnSequence">The obtn sequence.</param>
        /// <returns></returns>
        public string FormatOBTNNumber(string arrestNumber, string arrestDate, string obtnPrefix, string obtnSequence) {
            // Only the first run of digits is kept, which strips any dashes and suffix. For
            // example, "57-SS" gives "57". Text with no digits is used unchanged.
            var numsInStr = Regex.Match(obtnSequence, @"(\d+)");
            if (numsInStr.Success) {
                obtnSequence = numsInStr.Groups[0].Value;
            }
            // Outside "M" mode the layout is "T", the OBTN code, the first two characters of
            // arrestDate, the first two characters of the arrest number, and the sequence
            // zero-padded to five. For example, arrest number "12-57-SS" with a date string
            // starting "20" gives "T" + code + "20" + "12" + "00057".
            if (_quasaLin.Depart.AllowCaseNumGenYNM != "M") {
                return "T" + obtnPrefix + arrestDate.Substring(0, 2) +
                          arrestNumber.Substring(0, 2) + obtnSequence.PadLeft(5, '0');
            }
            // In "M" mode the first four characters of arrestDate take the place of the
            // two-plus-two characters, again followed by the five-digit sequence.
            return "T" + obtnPrefix + arrestDate.Substring(0, 4) + obtnSequence.PadLeft(5, '0');
        }
        /// <summary>
        /// Gets the agency code based on the from caseType specified.
        /// </summary>
        /// <param name="caseType">The case type.</param>
        /// <returns>The agency code.</returns>
        public string GetAgencyCode(CaseType caseType) {
            // The agency code is part of every NEXTNUM key and of most formatted numbers, so a
            // change here moves numbering to a different NEXTNUM record.
            var agencyCode = string.Empty;
            switch (caseType) {
                case CaseType.Call:
                    // Calls take their agency from troop and barracks when the central dispatch
                    // database is on: barracks alone for state police in "MA", troop plus barracks
                    // for other state police, and troop otherwise.
                    if (_quasaLin.CentralDispDB) {
                        if (_quasaLin.StatePolice) {
                            if (_quasaLin.Depart.State == "MA") {
                                agencyCode = _quasaLin.Depart.Barracks.Trim();
                            } else {
                                agencyCode = _quasaLin.Depart.Troop.Trim() + _quasaLin.Depart.Barracks.Trim();
                            }
                        } else {
                            agencyCode = _quasaLin.Depart.Troop.Trim();
                        }
                    } else {
                        agencyCode = string.Empty;
                    }
                    break;

                // These types are numbered without any agency part.
                case CaseType.MasterNames:
                case CaseType.Lineup:
                case CaseType.Image:
                case CaseType.Evidence:
                    agencyCode = string.Empty;
                    break;

                default:
                    // A non-blank CurrentAgencyCode wins over all department settings for the
                    // remaining types.
                    if (_agencyCode.Trim() != "") {
                        agencyCode = _agencyCode;
                    } else {
                        // With multi-agency active, state police get agency plus barracks, except
                        // ECitation in "RI", which gets none. Other departments get the agency
                        // alone, and without multi-agency the code is empty.
                        if (_quasaLin.MultiAgencyIsActivated()) {
                            if (_quasaLin.StatePolice) {
                                if (_quasaLin.Depart.State == "RI" && caseType == CaseType.ECitation) {
                                    agencyCode = string.Empty;
                                } else {
                                    agencyCode = _quasaLin.GetDepartmentAgency() +
                                                 _quasaLin.GetDepartmentBarracks();
                                }
                            } else {
                                agencyCode = _quasaLin.GetDepartmentAgency();
                            }
                        } else {
                            agencyCode = string.Empty;
                        }
                    }
                    break;
            }
            return agencyCode;
        }

        /// <summary>
        /// Gets the agency code from case number.
        /// </summary>
        /// <param name="caseNumber">The case number.</param>
        public string GetAgencyCodeFromCaseNumber(string caseNumber) {
            var returnVal = string.Empty; //out payload
            var splitStr = caseNumber.Split('-');  //strip out the case number (-))

            // Only a value with exactly three dash-separated parts is parsed. The first part loses
            // its first two characters. For example, "abX-57-SS" gives "X", while "ab-57-SS" or
            // "57" give an empty string.
            if (splitStr.GetUpperBound(0) == 2) {
                var agency = splitStr[0]; //array position 0 contains CCYY and agency code
                if (agency.Length > 2) { //remove the year CCYY
                    returnVal = agency.Substring(2); //agency code
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Returns the agency whose jurisdiction list contains the call's jurisdiction. It returns
        /// an empty string when the matching central database flag is off, when more than one
        /// agency matches, or when no agency matches and there is not exactly one all-jurisdiction
        /// agency.
        /// </summary>
        public string GetAgencyCodeForCallNumber(string callNumberToUse, string agencyType, string forSystem = "") {
            var returnVal = string.Empty;
            var targetJur = string.Empty;
            var alljurs = string.Empty;
            var hasAlljurs = false;
            var targetJursAC = string.Empty;
            var targetJursIncaseJurs = false;

            // Type "P" needs CentralPoliceDBYN "Y"; any other type needs CentralFireDBYN "Y".
            if (agencyType.Trim() == "P") {
                if (_quasaLin.Depart.CentralPoliceDBYN != "Y") {
                    return returnVal;
                }
            } else {
                if (_quasaLin.Depart.CentralFireDBYN != "Y") {
                    return returnVal;
                }
            }

            var theDis = new Dispatch {
                AutoTrimFields = true,
                CallNum = callNumberToUse
            };

            using (var theDispatchDALC = new DispatchDALC(_quasaLin.DataFilePath("DISPATCH", forSystem), " ")) {
                theDispatchDALC.Get(ref theDis);

                if (theDispatchDALC.LastStatus == BtrStatus.Success) {
                    // Commas are added on both sides so that only whole entries in the
                    // comma-separated Jurisdictions text match; ",J1," does not match inside
                    // ",J12,". If the call is not found, targetJur stays empty, and
                    // String.Contains with an empty string is true for every agency checked.
                    targetJur = "," + theDis.Jurisdiction.Trim() + ",";
                }
            }
            if (theDis != null) {
                theDis.Dispose();
                theDis = null;
            }

            var agency = new Agency {
                AutoTrimFields = true
            };

            using (var agencyDALC = new AgencyDALC(_quasaLin.DataFilePath("AGENCY"), " ")) {
                agencyDALC.GetFirst(ref agency);
                // Every agency record is read, from GetFirst until a read no longer returns
                // Success.
                while (agencyDALC.LastStatus == BtrStatus.Success) {
                    // Only active agencies of the requested type count; AorI "I" records are
                    // skipped.
                    if (agencyType.Trim() == agency.PorF && agency.AorI != "I") {
                        if (agency.Jurisdictions.Contains(targetJur)) {
                            // A second jurisdiction match sets the flag that makes the result
                            // empty. The agency code variable still keeps the last match.
                            if (targetJursAC != "") {
                                targetJursIncaseJurs = true;
                            }
                            targetJursAC = agency.AgencyCode.Trim();
                        }
                        if (agency.AllJursYN == "Y") {
                            // A second all-jurisdiction agency makes that fallback empty in the
                            // same way.
                            if (alljurs != "") {
                                hasAlljurs = true;
                            }
                            alljurs = agency.AgencyCode.Trim();
                        }
                    }
                    agencyDALC.GetNext(ref agency);
                }
            }


            // Worked cases: one jurisdiction match returns that agency; two matches return empty.
            // No match with one all-jurisdiction agency returns that agency, and with two or more
            // returns empty.
            if (!targetJursIncaseJurs) {
                if (targetJursAC != "") {
                    returnVal = targetJursAC;
                } else {
                    if (!hasAlljurs) {
                        returnVal = alljurs;
                    }
                }
            }
            return returnVal;
        }

         /// <summary>
         /// Gets the agency code to use for the specified unit id.
         /// </summary>
         /// <param name="unitID">The unit id.</param>
         /// <param name="agencyType">The desired agency type; valid values: A - All, P - Police, F - Fire</param>
         public string GetAgencyCodeForUnit(string unitID, string agencyType) {
             // Uses the same tally as GetAgencyCodeForCallNumber, but the jurisdiction to match is
             // left empty, so every active agency of the requested type counts as a jurisdiction
             // match.
             var returnVal = string.Empty;
             var targetJur = string.Empty;
             var alljurs = string.Empty;
             var hasAlljurs = false;
             var targetJursAC = string.Empty;
             var targetJursIncaseJurs = false;

            // "A" requires at least one of the two central database flags. "P" and any other value
            // are gated as in the call-number version.
            if (agencyType.Trim() == "A") { //Anything
                if (_quasaLin.Depart.CentralPoliceDBYN != "Y" && _quasaLin.Depart.CentralFireDBYN != "Y") return returnVal;
            } else if (agencyType.Trim() == "P") {
                if (_quasaLin.Depart.CentralPoliceDBYN != "Y") return returnVal;
            } else {
                if (_quasaLin.Depart.CentralFireDBYN != "Y") return returnVal;
            }

            var agency = new Agency { AutoTrimFields = true };

            using (var agencyDALC = new AgencyDALC(_quasaLin.DataFilePath("AGENCY"), " ")) {
                agencyDALC.GetFirst(ref agency);
                while (agencyDALC.LastStatus == BtrStatus.Success) {
                    // Agencies are kept only when their PorF equals the trimmed agencyType, so "A"
                    // selects only agencies whose PorF is "A".
                    if (agencyType.Trim() == agency.PorF && agency.AorI != "I") {
                        if (agency.Jurisdictions.Contains(targetJur)) {
                            if (targetJursAC != "") {
                                targetJursIncaseJurs = true;
                            }
                            targetJursAC = agency.AgencyCode.Trim();
                        }
                        if (agency.AllJursYN == "Y") {
                            if (alljurs != "") {
                                hasAlljurs = true;
                            }
                            alljurs = agency.AgencyCode.Trim();
                        }
                    }
                    agencyDALC.GetNext(ref agency);
                }
            }


            if (!targetJursIncaseJurs) {
                if (targetJursAC != "") {
                    returnVal = targetJursAC;
                } else {
                    if (!hasAlljurs) {
                        returnVal = alljurs;
                    }
                }
            }

            return returnVal;
        }

        /// <summary>
        /// Gets true or false value to determine if the case number can be reset.
        /// </summary>
        /// <param name="caseType">Case type</param>
        /// <param name="numberSubType">The optional number sub type.</param>
        /// <returns>True or False.</returns>
        public bool GetAllowReset(CaseType caseType, string numberSubType = "") {
            // Converts the Y/N text from GetAllowResetYN into a boolean.
            return StringHelper.GetBooleanValue(GetAllowResetYN(caseType, numberSubType));
        }

        /// <summary>
        /// Returns Y or N to determine if the case number can be reset.
        /// </summary>
        /// <param name="caseType">Case type</param>
        /// <param name="numberSubType">The optional number sub type.</param>
        /// <returns>Y or N.</returns>
        public string GetAllowResetYN(CaseType caseType, string numberSubType = "") {
            // The six fixed-sequence types always report "N". Other types report the stored flag,
            // or "Y" when no NEXTNUM record exists yet. CreateNewNextNumRecord relies on that
            // default for new records.
            var allowResetValue = string.Empty;

            if (caseType == CaseType.MasterNames || caseType == CaseType.Registration || caseType == CaseType.Gang ||
                caseType == CaseType.Lineup || caseType == CaseType.Image || caseType == CaseType.Evidence) {
                allowResetValue = "N";
            } else {
                using (var nextNumDALC = new NextNumDALC(_quasaLin.DataFilePath("NEXTNUM"), " ")) {
                    var nextNum = new NextNum {
                        AgencyCode = GetAgencyCode(caseType),
                        NumTypeKey = GetNumTypeKey(caseType)
                    };

                    numberSubType = numberSubType.Trim();
                    nextNum.numSubType = numberSubType;

                    if (nextNumDALC.Get(ref nextNum)) {
                        allowResetValue = nextNum.AllowResetYN;
                    } else {
                        allowResetValue = "Y";
                    }
                    if (nextNum != null) {
                        nextNum.Dispose();
                        nextNum = null;
                    }
                }
            }
            return allowResetValue;
        }

        /// <summary>
        /// Gets the 2 character suffix attribute of the specified case type
        /// </summary>
        /// <param name="caseType">The case type</param>
        /// <returns>The suffix attribute</returns>
        public string GetCaseSuffix(CaseType caseType) {
            // Reads the AbbreviatedFourCharacterText attribute of the enum value. GetNumTypeKey,
            // GetFormattedControlNumber and GetCaseTypeFromSuffix use the same attribute.
            return EnumExtensions.GetAttribute<CaseType>(PerformEnumerationAttributeField.AbbreviatedFourCharacterText, caseType);
        }

        /// <summary>
        /// Returns the CaseType based on the case number.
        /// </summary>
        /// <param name="caseNumber">The case number.</param>
        /// <returns>The CaseType.</returns>
        public CaseType GetCaseType(string caseNumber) {
            // Numbers of up to two characters give an empty suffix and therefore CaseType.None,
            // which leads to the CITHEAD lookup below.
            var caseSuffix = string.Empty;
            if (caseNumber.Length > 2) {
                caseSuffix = caseNumber.Substring(caseNumber.Length - 2, 2);
            }
            var returnvalue = GetCaseTypeFromSuffix(caseSuffix);
            // No suffix maps to a type, so the number is tried as a citation. Its ECitationYN flag
            // decides between ECitation and Citation, and the result stays None when the number is
            // not found.
            if (returnvalue == CaseType.None) {
                using (var citheadDALC = new CitheadDALC(_quasaLin.DataFilePath("CITHEAD"), " ")) {
                    var citheadObject = new Cithead {
                        CitationNum = caseNumber
                    };
                    if (citheadDALC.Get(ref citheadObject)) {
                        if (citheadObject.ECitationYN == "Y") {
                            returnvalue = CaseType.ECitation;
                        } else {
                            returnvalue = CaseType.Citation;
                        }
                    }
                }
            }
            return returnvalue;
        }

        /// <summary>
        /// Gets the filename of the file that has the case number.
        /// </summary>
        /// <param name="caseType">The case type to find the matching filename for.</param>
        public string GetCaseTypeFilename(CaseType caseType) {
            // Reads the FileName attribute. GetNextTempNumber needs it to open the type's data
            // file and returns empty when it is blank.
            return EnumExtensions.GetAttribute<CaseType>(PerformEnumerationAttributeField.FileName, caseType);
        }


        /// <summary>
        /// Converts the suffix of a case number into an CaseType enumeration type.
        /// </summary>
        /// <param name="caseSuffix">The suffix to convert to a CaseType value.</param>
        /// <returns>The CaseType value; Otherwise CaseType.None.</returns>
        public CaseType GetCaseTypeFromSuffix(string caseSuffix) {
            // The suffix is upper-cased before the attribute lookup, so "of" and "OF" map to the
            // same type. Null or empty gives CaseType.None.
            return string.IsNullOrEmpty(caseSuffix)
                    ? CaseType.None
                    : EnumExtensions.GetValue<CaseType>(PerformEnumerationAttributeField.AbbreviatedFourCharacterText, caseSuffix.ToUpper());
        }

        /// <summary>
        /// Gets the 2 character suffix attribute of the case type.  This function can return the same value as GetCaseSuffix().
        /// </summary>
        /// <param name="caseType">Case type</param>
        /// <returns>The key value</returns>
        public string GetCaseTypeSuffix(CaseType caseType) {
            return GetCaseSuffix(caseType);
        }

        /// <summary>
        /// Gets the new case number for the specified case type.
        /// </summary>
        /// <param name="caseType">The case type to fetch the new number for.</param>
        /// <param name="callNumber">The related call number.</param>
        /// <returns>The new case number; Otherwise, 'String.Empty'.</returns>
        public string GetNewCaseNumber(CaseType caseType, string callNumber) {
            // Result builder for Incident, Arrest, Accident, FieldInterview, Citation and
            // ECitation. Other types fall through both branches and return an empty string. An
            // empty result means failure, with the reason in _errorMessage when one was recorded.
            var newCaseNumber = string.Empty;
            var caseNumSuffixTypes = string.Empty;
            var newCaseNum = string.Empty;

            // The department-wide year rollover runs first. If resetting any counter fails, no
            // number is issued.
            if (!CheckDepartReset()) {
                return newCaseNumber;
            }

            switch (caseType) {
                case CaseType.Incident:
                    caseNumSuffixTypes = "-OF";
                    // In "C" mode the number is derived from the related call number by
                    // GetNextCaseSequence. In any other mode it comes from the type's NEXTNUM
                    // counter.
                    if (_quasaLin.Depart.AllowCaseNumGenYNM != "C") {
                        newCaseNum = GetNextControlNumber(CaseType.Incident);
                    } else {
                        newCaseNum = callNumber;
                        if (!GetNextCaseSequence(CaseType.Incident, ref newCaseNum)) {
                            newCaseNum = "";
                        }
                    }
                    break;

                case CaseType.Arrest:
                    caseNumSuffixTypes = "-AR";
                    if (_quasaLin.Depart.AllowCaseNumGenYNM != "C") {
                        newCaseNum = GetNextControlNumber(CaseType.Arrest);
                    } else {
                        newCaseNum = callNumber;
                        if (!GetNextCaseSequence(CaseType.Arrest, ref newCaseNum)) {
                            newCaseNum = "";
                        }
                    }
                    break;

                case CaseType.Accident:
                    caseNumSuffixTypes = "-AC";

                    if (_quasaLin.Depart.AllowCaseNumGenYNM != "C") {
                        newCaseNum = GetNextControlNumber(CaseType.Accident);
                    } else {
                        newCaseNum = callNumber;

                        if (!GetNextCaseSequence(CaseType.Accident, ref newCaseNum)) {
                            newCaseNum = "";
                        }
                    }
                    break;

                case CaseType.FieldInterview:
                    caseNumSuffixTypes = "-FI";
                    if (_quasaLin.Depart.AllowCaseNumGenYNM != "C") {
                        newCaseNum = GetNextControlNumber(CaseType.FieldInterview);
                    } else {
                        newCaseNum = callNumber;
                        if (!GetNextCaseSequence(CaseType.FieldInterview, ref newCaseNum)) {
                            newCaseNum = "";
                        }
                    }
                    break;
            }

            // An empty result from either source stays empty and stops the wrapping below.
            newCaseNum = newCaseNum.Trim();

            // Citation numbers come straight from their NEXTNUM counter without the department
            // prefix.
            if (caseType == CaseType.Citation || caseType == CaseType.ECitation) {
                newCaseNum = GetNextControlNumber(caseType);
                if (newCaseNum == "") {
                    newCaseNumber = string.Empty;
                } else {
                    newCaseNumber = newCaseNum;
                }
            } else {
                var insertastrx = false;
                // In "C" mode the sequence result is already complete and is used as it is, unless
                // FieldInterview numbering is on (AllowFieldInterview "Y"), in which case it is
                // wrapped below like the other modes.
                if (_quasaLin.Depart.AllowCaseNumGenYNM == "C") {
                    if (caseType == CaseType.FieldInterview && _quasaLin.Depart.AllowFieldInterview == "Y") {
                        insertastrx = false;
                    } else {
                        newCaseNumber = newCaseNum;
                        insertastrx = true;
                    }
                } 
                if(!insertastrx && newCaseNum != "") {
                    // The wrap is the first two characters of the department CasePrefix, plus the
                    // troop and/or barracks under the same state-police rules as elsewhere, plus
                    // "-", the number and the type suffix. Without the central police database the
                    // whole CasePrefix is used.
                    if (_quasaLin.Depart.CentralPoliceDBYN == "Y") {
                        if (_quasaLin.Depart.StatePoliceYN == "Y") {
                            if (_quasaLin.Depart.State != "MA") {
                                newCaseNumber = _quasaLin.Depart.CasePrefix.Substring(0, 2) +
                                                _quasaLin.Depart.Troop + _quasaLin.Depart.Barracks +
                                                "-" + newCaseNum + caseNumSuffixTypes;
                            } else {
                                newCaseNumber = _quasaLin.Depart.CasePrefix.Substring(0, 2) +
                                                _quasaLin.Depart.Barracks + "-" + newCaseNum + caseNumSuffixTypes;
                            }
                        } else {
                            newCaseNumber = _quasaLin.Depart.CasePrefix.Substring(0, 2) +
                                            _quasaLin.Depart.Troop + "-" + newCaseNum + caseNumSuffixTypes;
                        }
                    } else {
                        newCaseNumber = _quasaLin.Depart.CasePrefix + newCaseNum + caseNumSuffixTypes;
                    }
                }
            }

            // The final number must not already exist. An existing one is rejected with a message
            // rather than returned.
            if (newCaseNumber != string.Empty && CaseExists(caseType, newCaseNumber)) {
                _errorMessage = "The next number '" + newCaseNumber + "' is already on file.";
                newCaseNumber = string.Empty;
            }

            return newCaseNumber;
        }

        public string GetNewCallNumber() {
            // Calls are numbered from the Call counter with the agency rules for dispatch.
            return GetNextControlNumber(CaseType.Call);
        }

        public string GetNewSSN() {
            // Master-names numbers come from the MasterNames counter, padded to nine digits by
            // GetFormattedControlNumber.
            return GetNextControlNumber(CaseType.MasterNames);
        }

        /// <summary>
        /// Issues one number from the type's NEXTNUM record. The record is locked; it is checked
        /// for year reset, numeric value and upper bound, then formatted, tested against existing
        /// cases and incremented. Any failure returns an empty string with _errorMessage set.
        /// </summary>
        public string GetNextControlNumber(CaseType caseType, string numberSubType = "",
            string numberCategory = "", string fileExtension = "") {
            var failed = false;
            var number = string.Empty;
            // The key parts are computed once and reapplied on each retry.
            var agencyCode = GetAgencyCode(caseType);
            var numTypeKey = GetNumTypeKey(caseType);
            numberSubType = numberSubType.Trim();
            numberCategory = numberCategory.Trim();
            fileExtension = fileExtension.Trim();

            // Wrap entire operation up in try-catch to avoid abort request for locked record while in search loop
            try {
                // The DALC is opened with the logged-in ID, which the lock and the update run
                // under.
                using (var nextNumDALC = new NextNumDALC(_quasaLin.DataFilePath("NEXTNUM"), _quasaLin.LoggedInID)) {
                    var nextNum = new NextNum { AutoTrimFields = true, AgencyCode = agencyCode, NumTypeKey = numTypeKey, numSubType = numberSubType };

                    // At most ten lock attempts. A RecordLockedException waits one second before
                    // the next try, so a locked record costs about nine seconds before giving up.
                    // A false result without an exception retries at once without waiting.
                    for (var retryCount = 1; retryCount <= 10; retryCount++) {
                        try {
                            // The record buffer is cleared and the key fields are set again on
                            // every attempt, so a failed attempt leaves nothing behind in the key.
                            nextNum.tClearRec();
                            nextNum.AgencyCode = agencyCode;
                            nextNum.NumTypeKey = numTypeKey;
                            nextNum.numSubType = numberSubType;
                            // Locking Call By Reference since lockSingleRecord is impacted by other lockings
                            if (nextNumDALC.LockSingleRecord(ref nextNum, 0)) {
                                break;
                            }
                        } catch (RecordLockedException) {
                            // After the tenth locked attempt the method gives up and releases any
                            // lock it holds.
                            if (retryCount >= 10) {
                                failed = true;
                                _errorMessage = "Record was locked.  Please try again later.";
                                number = string.Empty;
                                // release record lock onced timed-out.
                                nextNumDALC.UnlockSingleRecord();
                            } else {
                                // Delay before attempting again.
                                System.Threading.Thread.Sleep(1000);
                            }
                        }
                    }
                    if (!failed) {
                        // The loop can also end without a lock and without an exception. A read
                        // status other than Success here is reported as a missing next-number
                        // setup for the type.
                        if (nextNumDALC.LastStatus != BtrStatus.Success) {
                            _errorMessage = "You need to set the next number for " +
                                           EnumExtensions.GetAttribute<CaseType>(PerformEnumerationAttributeField.CaseTypeDescription, caseType) +
                                           " numbers in the department file before you can use this feature.";
                            number = string.Empty;
                        } else {
                            // May reset the prefix and counter for a new year in this same record
                            // object before formatting, so the first number of a new year uses the
                            // new prefix and the restarted counter.
                            if (!CheckToResetPrefix(caseType, nextNum, true)) {
                                nextNumDALC.UnlockSingleRecord();
                                return string.Empty;
                            }

                            // The counter text must be numeric, because it is parsed and
                            // incremented below.
                            if (!StringHelper.IsNumeric(nextNum.nextnumber)) {
                                if (nextNum.numSubType != "") {
                                    _errorMessage = "Invalid next " +
                                                    EnumExtensions.GetAttribute<CaseType>(PerformEnumerationAttributeField.CaseTypeDescription, caseType) + " number '" +
                                                    nextNum.nextnumber + "' for " +
                                                    nextNum.numSubType + ".  Check Department File Maintenance.";
                                } else {
                                    _errorMessage = "Invalid next " +
                                                    EnumExtensions.GetAttribute<CaseType>(PerformEnumerationAttributeField.CaseTypeDescription, caseType) + " number '" +
                                                    nextNum.nextnumber + "'.  Check Department File Maintenance.";
                                }
                                nextNumDALC.UnlockSingleRecord();
                                return string.Empty;
                            }

                            if (UpperBoundActive(caseType)) {
                                if (nextNum.UpperBound != "") {
                                    // An upper bound is checked only for the upper-bound types.
                                    // The counter must be below the bound: with nextnumber "999"
                                    // and UpperBound "999" no number is issued, so the last number
                                    // issued is 998. A non-numeric bound makes Convert throw, and
                                    // the outer catch reports it.
                                    if (Convert.ToInt64(nextNum.nextnumber) >= Convert.ToInt64(nextNum.UpperBound)) {
                                        _errorMessage = "Next number '" + nextNum.nextnumber +
                                                        "' has reached the upper bound of the " +
                                                        EnumExtensions.GetAttribute<CaseType>(
                                                            PerformEnumerationAttributeField.CaseTypeDescription, caseType) +
                                                        " number.  Please increment the upper bounds of this number in the department file to avoid this problem and to assign the next number.";
                                        nextNumDALC.UnlockSingleRecord();
                                        return string.Empty;
                                    }
                                }
                            }

                            // The number is built with the counter value before it is incremented.
                            // For example, counter "57" gives the formatted number for 57, and
                            // "58" is stored.
                            number = GetFormattedControlNumber(caseType, nextNum.nextnumber, nextNum.Prefix, numberSubType);
                            // If the formatted number is already on file, the counter is not
                            // advanced and the record is unlocked, so the same number is offered
                            // again until the counter is raised by hand.
                            if (CaseNumberExists(caseType, number, "", numberCategory, fileExtension)) {
                                nextNumDALC.UnlockSingleRecord();
                                var message = new StringBuilder();
                                message.Append("Next ");
                                message.Append(EnumExtensions.GetAttribute<CaseType>(PerformEnumerationAttributeField.CaseTypeDescription, caseType));
                                message.Append(" number of ");
                                message.Append(number);
                                message.Append(" already on file!");
                                message.Append(Environment.NewLine);
                                // The extra "Cannot start a new case" line is left out for types
                                // whose numbers do not start a case.
                                switch (caseType) {
                                    case CaseType.Jail:
                                    case CaseType.Registration:
                                    case CaseType.StateOBTN:
                                    case CaseType.Gang:
                                    case CaseType.Lineup:
                                    case CaseType.Image:
                                    case CaseType.Evidence:
                                        break;

                                    default:
                                        message.Append("Cannot start a new case.");
                                        message.Append(Environment.NewLine);
                                        break;
                                }
                                message.Append("Next number should be incremented in Department File Maintenance.");
                                _errorMessage = message.ToString();
                                number = string.Empty;
                            } else {
                                // int.Parse limits the counter to the range of int; a larger value
                                // throws and ends in the outer catch.
                                nextNum.nextnumber = (int.Parse(nextNum.nextnumber) + 1).ToString();
                                nextNum.NumberLastUsedDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
                                nextNum.NumberLastUsedTime = DateTimeHelper.ConvertToZalveroTime(DateTime.Now);
                                nextNum.NumberLastUsedID = _quasaLin.LoggedInID;
                                nextNumDALC.InsertOrUpdate(nextNum);
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                // Every unexpected exception, including lock failures not caught above, becomes
                // the full exception text in _errorMessage and an empty result.
                _errorMessage = ex.ToString();
                number = string.Empty;
            }
            return number;
        }

        /// <summary>
        /// Reads the stored counter without locking or changing it. A missing record gives an empty
        /// string.
        /// </summary>
        public string GetNextNumber(CaseType caseType, string numberSubType = "") {
            numberSubType = numberSubType.Trim();
            using (var nextNumDALC = new NextNumDALC(_quasaLin.DataFilePath("NEXTNUM"), " ")) {
                var nextNum = new NextNum {
                    AgencyCode = GetAgencyCode(caseType),
                    NumTypeKey = GetNumTypeKey(caseType),
                    numSubType = numberSubType
                };

                if (nextNumDALC.Get(ref nextNum)) {
                    return nextNum.nextnumber.Trim();
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the record object even when Get finds nothing. In that case only the key fields
        /// set here are meaningful.
        /// </summary>
        public NextNum GetNextNumberRecord(CaseType caseType, string numberSubType = "") {
            numberSubType = numberSubType.Trim();
            using (var nextNumDALC = new NextNumDALC(_quasaLin.DataFilePath("NEXTNUM"), " ")) {
                var nextNum = new NextNum {
                    AgencyCode = GetAgencyCode(caseType),
                    NumTypeKey = GetNumTypeKey(caseType),
                    numSubType = numberSubType
                };

                nextNumDALC.Get(ref nextNum);
                return nextNum;
            }
        }

        /// <summary>
        /// Finds a temporary number that is not yet a key in the type's data file. It tries "_1" to
        /// "_999" in order, or splitKey + "_1" and so on for types with no suffix attribute, and
        /// returns the first free one.
        /// </summary>
        public string GetNextTempNumber(CaseType caseType, string splitKey = "", string subType = "") {
            var retVal = "";
            var tempNum = "";
            var caseNumSuffixTypes = "";
            var filename = "";
            var fileKey = "";
            var keyNonUnique = false;

            splitKey = splitKey.Trim();
            subType = subType.Trim();

            caseNumSuffixTypes = GetCaseTypeSuffix(caseType);
            filename = GetCaseTypeFilename(caseType);
            // Types with no FileName attribute return an empty string at once.
            if (string.IsNullOrEmpty(filename)) return retVal;

            using (var fileDALC = new AnyFileDALC(_quasaLin.DataFilePath(filename), " ")) {
                var fileObject = new AnyFile();

                for (var i = 1; i <= 999; i++) {
                    if (string.IsNullOrEmpty(caseNumSuffixTypes)) {
                        tempNum = splitKey + "_" + i.ToString();
                    } else {
                        // Types with a suffix try "_" + counter + subType. For example, i = 3 with
                        // sub type "MP" gives "_3MP".
                        tempNum = "_" + i + subType;
                        FormatControlNumber(caseType, tempNum);
                    }

                    // The key is padded or cut to 25 characters to match the fixed key width
                    // searched.
                    fileKey = (tempNum + new string(' ', 25)).Substring(0, 25);

                    fileObject.tSetKeyVal(fileKey);
                    if (!fileDALC.Exists(ref fileObject)) {
                        // For these five types a free key must also have no link records, checked
                        // by CheckForLinks. A key with links is skipped even though no record uses
                        // it.
                        if (caseType == CaseType.StateOBTN || caseType == CaseType.OccurrenceIBR || caseType == CaseType.CrimeIBR ||
                            caseType == CaseType.OffenseIBR || caseType == CaseType.EMS) {
                            if (!CheckForLinks(caseType, tempNum)) {
                                keyNonUnique = true;
                            }
                        } else {
                            keyNonUnique = true;
                        }
                    }
                    if (keyNonUnique) break;
                }
            }
            if (caseType == CaseType.Registration) {
                // Registration temp numbers are returned without the leading underscore; for
                // example, "_3" becomes "3".
                retVal = tempNum.Substring(1, tempNum.Length - 1);
            } else {
                retVal = tempNum;
            }
            if (caseType == CaseType.StateOBTN || caseType == CaseType.OccurrenceIBR || caseType == CaseType.CrimeIBR ||
                caseType == CaseType.OffenseIBR || caseType == CaseType.EMS) {
                // The chosen number for these five types is recorded in TMPCTRL under a new GUID.
                // The GetEqual on key 1 before InsertOrUpdate looks for an existing row first.
                using (var tmpCtrlDALC = new TmpCtrlDALC(_quasaLin.DataFilePath("TMPCTRL"), " ")) {
                    var tmpCtrl = new TmpCtrl();
                    tmpCtrl.UniqueId = StringHelper.GetGUID();
                    tmpCtrl.ControlNumber = tempNum;
                    tmpCtrlDALC.GetEqual(ref tmpCtrl, 1);
                    tmpCtrlDALC.InsertOrUpdate(tmpCtrl);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Gets a spaced description of the case type.
        /// </summary>
        /// <param name="caseType">the case type to acquire the description of.</param>
        /// <returns>The spaced description enumeration attribute text.</returns>
        public string GetNumberDescription(CaseType caseType) {
            // Splits the camel-case description attribute into separate words for display.
            return StringHelper.SplitCamelCaseString(
                EnumExtensions.GetAttribute<CaseType>(PerformEnumerationAttributeField.CaseTypeDescription, caseType)
                );
        }

        /// <summary>
        /// The fixed-sequence types have no prefix.
        /// </summary>
        public string GetNumberPrefix(CaseType caseType, string numberSubType = "") {
            numberSubType = numberSubType.Trim();
            switch (caseType) {
                case CaseType.MasterNames:
                case CaseType.Registration:
                case CaseType.NumIbrExecResp:
                case CaseType.Gang:
                case CaseType.Lineup:
                case CaseType.Image:
                case CaseType.Evidence:
                    return string.Empty;

                default:
                    using (var nextNumDALC = new NextNumDALC(_quasaLin.DataFilePath("NEXTNUM"), " ")) {
                        var nextNum = new NextNum {
                            AgencyCode = GetAgencyCode(caseType),
                            NumTypeKey = GetNumTypeKey(caseType),
                            numSubType = numberSubType
                        };
                        // A stored prefix is used only when a record exists and LapPakInstalled is
                        // false. Otherwise the current two-digit year is returned, with a dash for
                        // every type except ECitation.
                        if (nextNumDALC.Get(ref nextNum) && !_quasaLin.LapPakInstalled) {
                            return nextNum.Prefix.Trim();
                        }
                        return caseType == CaseType.ECitation
                            ? DateTime.Now.ToString("yy")
                            : DateTime.Now.ToString("yy") + "-";
                    }
            }
        }

        /// <summary>
        /// Gets the sub type from the 2 character suffix of a case number.
        /// <para><example>for the case 'SC123456-67.OF-MP', type 'OF' and sub type 'MP' will be returned.</example></para>
        /// </summary>
        /// <param name="caseNumber">The case number to process.</param>
        public string GetNumberSubType(string caseNumber) {
            // Worked case: "abX-57.MP-SS" splits on "-" into three parts, and the middle part
            // "57.MP" splits on "." into two parts, giving "MP". Any other shape, such as
            // "abX-57-SS", returns an empty string.
            var returnVal = string.Empty;
            var splitStr = caseNumber.Split('-');  //strip out the case number (-))

            if (splitStr.GetUpperBound(0) == 2)    //GetUpperBound is token-1
            {
                var subArray = splitStr[1].Split('.');
                if (subArray.GetUpperBound(0) == 1) {
                    returnVal = subArray[subArray.GetUpperBound(0)].Trim();
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Gets the prefix for the respective case type.
        /// </summary>
        /// <param name="nextNumberPrefix">The next number prefix to extract the year characters from.</param>
        /// <returns>String.</returns>
        public string GetPrefix(string nextNumberPrefix) {
            // LapPakInstalled installations always take the current year with a dash, whatever is
            // stored. SetNextNumber and ShouldNextNumberBeReset compare against this value.
            return _quasaLin.LapPakInstalled
                        ? DateTime.Now.ToString("yy") + "-"
                        : nextNumberPrefix.Trim();
        }

        /// <summary>
        /// Gets the Desc value from the State OBTN lookup table.
        /// </summary>
        /// <returns>The value; Otherwise, String.Empty</returns>
        public string GetOBTNDesc() {
            // Covers the same seven state codes that GetOBTNNumber handles; other states get an
            // empty label.
            switch (_quasaLin.Depart.State) {
                case "MA":// Massachusetts
                    return "OBTN";

                case "MT": // Montana
                    return "MANS";

                case "FL": // Florida
                    return "OBTS";

                case "ME": // Maine
                    return "ATN";

                case "NH": // New Hampshire
                    return "TN";

                case "NY": // New York
                    return "CJTN";

                case "OH": // Ohio
                    return "ITN";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Gets the OBTN number.
        /// </summary>
        /// <param name="arrestNumber">The arrest number.</param>
        /// <param name="arrestDate">The arrest date.</param>
        /// <param name="mansNumber">The mans number.</param>
        /// <returns>The number; Otherwise, <see cref="System.String.Empty"/>.</returns>
        public string GetOBTNNumber(string arrestNumber, string arrestDate, string mansNumber) {
            // For "MA" the number is rebuilt from the arrest number. For the other six listed
            // states the stored MANS value is returned when present. Any other state returns an
            // empty string.
            var number = string.Empty;
            var length = 0;

            switch (_quasaLin.Depart.State) {
                case "MA":// Massachusetts
                    // The cut position is 4 plus the length of the barracks (state police) or
                    // troop, counted only with the central police database.
                    length = 4;
                    if (_quasaLin.CentralPoliceDB) {
                        if (_quasaLin.StatePolice) {
                            length = length + _quasaLin.Depart.Barracks.Trim().Length;
                        } else {
                            length = length + _quasaLin.Depart.Troop.Trim().Length;
                        }
                    }
                    // Without the central database, length 4 makes Substring start at index 3.
                    // "12-57-SS" then gives "57-SS", and FormatOBTNNumber reduces that to the
                    // digits "57".
                    number = arrestNumber.Substring(length - 1).Trim();

                    // In "C" mode a stored MANS value replaces the sequence taken from the arrest
                    // number.
                    if (_quasaLin.Depart.AllowCaseNumGenYNM == "C" && !string.IsNullOrEmpty(mansNumber)) {
                        number = mansNumber.Trim();
                    }
                    number = FormatOBTNNumber(arrestNumber, arrestDate,  _quasaLin.Depart.OBTNcode, number);
                    break;

                case "MT": // Montana
                case "FL": // Florida
                case "ME": // Maine
                case "NH": // New Hampshire
                case "NY": // New York
                case "OH": // Ohio
                    if (!string.IsNullOrEmpty(mansNumber)) {
                        number = mansNumber.Trim();
                    }
                    break;
            }
            return number;
        }

        /// <summary>
        /// Returns the stored bound trimmed. With no record, ECitation defaults to "999999" and
        /// other types get an empty string.
        /// </summary>
        public string GetUpperBound(CaseType caseType, string numberSubType = "") {
            var retVal = string.Empty;

            using (var nextNumDALC = new NextNumDALC(_quasaLin.DataFilePath("NEXTNUM"), " ")) {
                var nextNum = new NextNum {
                    AgencyCode = GetAgencyCode(caseType),
                    NumTypeKey = GetNumTypeKey(caseType),
                    numSubType = numberSubType.Trim()
                };

                if (nextNumDALC.Get(ref nextNum)) {
                    retVal = nextNum.UpperBound.Trim();
                } else if (caseType == CaseType.ECitation) {
                    retVal = "999999";
                }
                if (nextNum != null) {
                    nextNum.Dispose();
                    nextNum = null;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Builds one display row per entry, each reading the description, prefix, counter, bound
        /// and reset flag separately. A null list returns null, not an empty list.
        /// </summary>
        public List<NextNumberList> LstNextNumbers(List<CaseTypeList> caseTypeList) {
            CaseType caseType;
            string numberSubType = string.Empty;

            if (caseTypeList == null) {
                return null;
            }

            var nextNumbers = new List<NextNumberList>();

            for (var listIndex = 0; listIndex < caseTypeList.Count; listIndex++) {
                // Reverses AddToCaseTypeList: "8  " is trimmed and parsed back to the enum value
                // 8.
                caseType = (CaseType)int.Parse(caseTypeList[listIndex].CaseType.Trim());
                numberSubType = caseTypeList[listIndex].SubType.Trim();

                nextNumbers.Add(
                    new NextNumberList {
                        Description = GetNumberDescription(caseType),
                        Prefix = GetNumberPrefix(caseType, numberSubType),
                        Number = GetNextNumber(caseType, numberSubType),
                        UpperBound = GetUpperBound(caseType, numberSubType),
                        SubType = numberSubType,
                        AllowReset = GetAllowResetYN(caseType, numberSubType),
                        Tag = caseTypeList[listIndex].CaseType + caseTypeList[listIndex].SubType
                    }
                );
            }
            return nextNumbers;
        }

        /// <summary>
        /// If the passed value is the text 'NEW' then the contents of param will be updated with the next
        /// number for the associated type.
        /// </summary>
        /// <param name="value">The value to check for 'NEW'</param>
        /// <param name="caseType">The type of number to get.</param>
        /// <param name="numberSubType">(Optional) The sub type for the number.</param>
        /// <returns>True is failed, false if no failure occurred.</returns>
        public bool NewNumberFailed(ref string value, CaseType caseType, string numberSubType = "") {
            // Returns true only when a "NEW" request could not be served. Any other value is left
            // as trimmed and reported as no failure.
            var controlNumber = string.Empty;

            value = value.Trim();

            numberSubType = numberSubType.Trim();

            // The check ignores case, so "new" also triggers generation. On success, value is
            // replaced with the issued number.
            if (value.ToUpper() == "NEW") {
                controlNumber = GetNextControlNumber(caseType, numberSubType);
                if (string.IsNullOrEmpty(controlNumber)) {
                    return true;
                }

                value = controlNumber;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reports whether the NEXTNUM record for this type and sub type exists, without locking.
        /// </summary>
        public bool NextNumberExists(CaseType caseType, string numberSubType = "") {
            var found = false;
            using (var nextNumDALC = new NextNumDALC(_quasaLin.DataFilePath("NEXTNUM"), " ")) {
                var nextNum = new NextNum {
                    AgencyCode = GetAgencyCode(caseType),
                    NumTypeKey = GetNumTypeKey(caseType),
                    numSubType = numberSubType.Trim()
                };

                found = nextNumDALC.Get(ref nextNum);
                if (nextNum != null) {
                    nextNum.Dispose();
                    nextNum = null;
                }
            }
            return found;
        }

        /// <summary>
        /// Converts the passed OBTN number into a case number.
        /// </summary>
        /// <param name="obtNumber">Input OBTN number</param>
        /// <returns>Converted case number</returns>
        public string OBTN2CaseNum(string obtNumber) {
            // Converts a 13-character OBTN back into an arrest number. Any other length returns an
            // empty string.
            var returnValue = string.Empty;
            var tmpNum = string.Empty;
            var fullYear = string.Empty;

            obtNumber = obtNumber.Trim();
            var arrCheck = 0;
            var prefix = string.Empty; // department prefix
            var suffix = string.Empty;
            short errorFlag = 0;
            var errorText = string.Empty;

            if (obtNumber.Length != 13) return returnValue;

            // In "C" mode arrest numbers cannot be rebuilt from the OBTN, so arrests are searched
            // instead.
            if (_quasaLin.Depart.AllowCaseNumGenYNM == "C") {
                using (var arrestDALC = new ArrestDALC(_quasaLin.DataFilePath("ARREST"), " ")) {
                    var arrestObject = new Arrest();
                    // Arrests are read backwards from the last record on key 5, and each one's
                    // OBTN is rebuilt and compared.
                    arrestDALC.GetLast(ref arrestObject, 5);

                    while (arrestDALC.LastStatus == BtrStatus.Success) {
                        arrCheck++;

                        // After 3000 arrests have been checked, the search stops at the first
                        // arrest with a valid date more than 30 days old.
                        if (arrCheck > 3000 && DateTimeHelper.IsDate(arrestObject.ArrestDate.Trim())) {
                            TimeSpan durationDelta = DateTime.Now.Subtract(
                                DateTimeHelper.ConvertZalveroDate(arrestObject.ArrestDate.Trim())
                                );
                            if (durationDelta.TotalDays > 30.0) break;
                        }

                        prefix = arrestObject.ArrestNum.Trim();
                        // Uses the same century rule as CaseNum2OBTN, so the rebuilt value matches
                        // what CaseNum2OBTN produces for the same arrest. The arrest number must
                        // start with two digits, or Convert throws.
                        if (Convert.ToInt16(prefix.Substring(0, 2)) > 80) {
                            fullYear = "19";
                        } else {
                            fullYear = "20";
                        }

                        if (GetOBTNNumber(prefix, fullYear + prefix.Substring(0, 2) + "0101", arrestObject.MANS.Trim()) == obtNumber) {
                            returnValue = arrestObject.ArrestNum.Trim();
                            break;
                        }
                        arrestDALC.GetPrevious(ref arrestObject, 5);
                    }
                }
            } else {
                // The suffix depends on the running system: "JA" under the Jms system, "AR"
                // otherwise.
                if (_quasaLin.CurrentSystem == ZalveroSystem.Jms) {
                    suffix = "JA";
                } else {
                    suffix = "AR";
                }

                // If the OBTN was built by FormatOBTNNumber with a three-character code, index 6
                // and 7 hold the arrest number's first two characters and index 8 onward the
                // five-digit sequence. These are reformatted as prefix and number through
                // FormatControlNumber with a 20-character limit.
                tmpNum = obtNumber.Substring(8);
                FormatControlNumber(ref tmpNum, 20, obtNumber.Substring(6, 2), suffix,
                               _quasaLin.Depart.AllowCaseNumGenYNM, _quasaLin.Depart.Troop, _quasaLin.Depart.Barracks,
                               ref errorFlag, ref errorText);
                returnValue = tmpNum; //set the method's out value.
            }

            return returnValue;
        }

        /// <summary>
        /// Stores a new counter value, reset flag and upper bound under a record lock. Returns an
        /// empty string on success, otherwise a message for the user.
        /// </summary>
        public string SetNextNumber(CaseType caseType, string nextNumber, string allowReset, string numberSubType = "", string upperBound = "") {
            var formattedNextCaseNumber = string.Empty;
            var resultMessage = string.Empty;

            numberSubType = numberSubType.Trim();
            using (var nextnumDALC = new NextNumDALC(_quasaLin.DataFilePath("NEXTNUM"), " ")) {
                var nextNum = new NextNum {
                    AutoTrimFields = true,
                    AgencyCode = GetAgencyCode(caseType),
                    NumTypeKey = GetNumTypeKey(caseType),
                    numSubType = numberSubType
                };
                // The lock attempt also reads the record. Only RecordWasLocked is tested here, and
                // the unlock at the end of the method runs on every path.
                nextnumDALC.LockSingleRecord(ref nextNum, 0);
                if (nextnumDALC.RecordWasLocked) {
                    resultMessage = "Someone else is assigning new numbers, please try again later.";
                } else {
                    // When the stored prefix year differs from the current one, the record was
                    // read and reset is not allowed, the prefix is moved to the current year. The
                    // caller's counter is then replaced by "500001" for ECitation or "1" for other
                    // types, so the value passed in is ignored in that case.
                    if (StringHelper.Right(DateTimeHelper.GetCurrentDate(), 2) != StringHelper.Left(GetPrefix(nextNum.Prefix), 2)
                        && nextnumDALC.LastStatus == BtrStatus.Success && nextNum.AllowResetYN != "Y") {
                        // The fixed-sequence types keep their counters across years.
                        if (caseType != CaseType.MasterNames  &&
                            caseType != CaseType.Registration &&
                            caseType != CaseType.Gang &&
                            caseType != CaseType.Lineup &&
                            caseType != CaseType.Image &&
                            caseType != CaseType.Evidence) {
                            if (caseType == CaseType.ECitation) {
                                nextNum.Prefix = StringHelper.Right(DateTimeHelper.GetCurrentDate(), 2);
                                nextNumber = "500001";
                            } else {
                                nextNum.Prefix = StringHelper.Right(DateTimeHelper.GetCurrentDate(), 2) + "-";
                                nextNumber = "1";
                            }
                        }
                    }

                    // The number that the new counter would issue first must not already exist, or
                    // nothing is saved.
                    formattedNextCaseNumber = GetFormattedControlNumber(caseType, nextNumber, nextNum.Prefix, numberSubType);

                    if (CaseNumberExists(caseType, formattedNextCaseNumber)) {
                        var message = new StringBuilder();
                        message.Append("Next ");
                        message.Append(EnumExtensions.GetAttribute<CaseType>(PerformEnumerationAttributeField.CaseTypeDescription, caseType));
                        message.Append(" case of ");
                        message.Append(formattedNextCaseNumber);
                        message.Append(" already on file!  Next number should be incremented.");
                        resultMessage = message.ToString();
                    } else {
                        // The caller's reset flag and upper bound are written as given; an empty
                        // string clears the bound.
                        nextNum.nextnumber = nextNumber;
                        nextNum.AllowResetYN = allowReset;
                        nextNum.UpperBound = upperBound;

                        // A missing prefix is filled with the current year, without a dash for
                        // ECitation and with one for the year-prefixed types. The fixed-sequence
                        // types keep an empty prefix.
                        switch (caseType) {
                            case CaseType.ECitation:
                                if (string.IsNullOrEmpty(nextNum.Prefix)) {
                                    nextNum.Prefix = StringHelper.Right(DateTimeHelper.GetCurrentDate(), 2);
                                }
                                break;

                            case CaseType.MasterNames:
                            case CaseType.Registration:
                            case CaseType.Gang:
                            case CaseType.Lineup:
                            case CaseType.Image:
                            case CaseType.Evidence:
                                break;

                            default:
                                if (string.IsNullOrEmpty(nextNum.Prefix)) {
                                    nextNum.Prefix = StringHelper.Right(DateTimeHelper.GetCurrentDate(), 2) + "-";
                                }
                                break;
                        }

                        nextNum.NumberLastUsedDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
                        nextNum.NumberLastUsedTime = DateTimeHelper.ConvertToZalveroTime(DateTime.Now);
                        nextNum.NumberLastUsedID = _quasaLin.LoggedInID;
                        if (!nextnumDALC.InsertOrUpdate(nextNum)) {
                            resultMessage =
                                "Could not save, please try again. If you keep getting this message, then please contact ZALVERO technical support.";
                        }
                    }
                }
                // Runs whether the save succeeded, failed or was refused.
                nextnumDALC.UnlockSingleRecord();  //unlock the record after insert/update
            }
            return resultMessage;
        }

        /// <summary>
        /// Uses the same test SetNextNumber uses to force a new-year restart. A missing record
        /// gives false because its read status is not Success.
        /// </summary>
        public bool ShouldNextNumberBeReset(CaseType caseType, string numberSubType = "") {
            var resetPrefix = false;

            numberSubType = numberSubType.Trim();

            using (var nextNumDALC = new NextNumDALC(_quasaLin.DataFilePath("NEXTNUM"), " ")) {
                var nextNum = new NextNum {AutoTrimFields = true};
                nextNum.AgencyCode = GetAgencyCode(caseType);
                nextNum.NumTypeKey = GetNumTypeKey(caseType);
                nextNum.numSubType = numberSubType;
                nextNumDALC.Get(ref nextNum);

                if (StringHelper.Right(DateTimeHelper.GetCurrentDate(), 2) != StringHelper.Left(GetPrefix(nextNum.Prefix), 2)
                    && nextNumDALC.LastStatus == BtrStatus.Success && nextNum.AllowResetYN != "Y") {
                    resetPrefix = true;
                }
            }

            return resetPrefix;
        }

        public void ValidateField(CaseType caseType, string value, ref bool fieldOk, string numberSubType = "") {
            value = value.Trim();

            numberSubType = numberSubType.Trim();
            // The field is valid when the bool FormatControlNumber accepts it; see that method for
            // the accepted cases.
            fieldOk = FormatControlNumber(caseType, value, numberSubType);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// keyValue is written straight into the record buffer as the raw key, and an exact match
        /// is tested on the given key number.
        /// </summary>
        private bool AnyRecordExists(string fileName, string setKeyValue, short keyNumber) {
            using (var anyFileDALC = new AnyFileDALC(_quasaLin.DataFilePath(fileName), " ")) {
                var fileObject = new AnyFile();
                fileObject.tSetKeyVal(setKeyValue);
                return anyFileDALC.Exists(ref fileObject, keyNumber);
            }
        }

        /// <summary>
        /// Finds whether any record's key on keyNumber starts with the first keyLength characters
        /// of setKeyValue. The key is rebuilt from the record buffer segment by segment and
        /// compared; records are read with GetNext until a match is found or a read fails.
        /// </summary>
        private bool AnyRecordExistsPartialKey(string fileName, string setKeyValue, short keyNumber, short keyLength) {
            var segmentKey = string.Empty;
            var exists = false;
            using (var anyFileDALC = new AnyFileDALC(_quasaLin.DataFilePath(fileName), " ")) {
                var fileObject = new AnyFile();
                fileObject.tSetKeyVal(setKeyValue);
                var keySpecs = anyFileDALC.GetKeySpecifications(keyNumber);

                while (anyFileDALC.LastStatus == BtrStatus.Success && !exists) {
                    if (anyFileDALC.LastStatus == BtrStatus.Success) {
                        segmentKey = string.Empty;
                        // Only segments belonging to keyNumber are joined, in segment order, to
                        // rebuild the key text.
                        for (short loop = 1; loop <= keySpecs.Count; loop++) {
                            if (keySpecs.Segment(loop).KeyNum == keyNumber) {
                                segmentKey += fileObject.tRecBuffer.Substring(
                                    Convert.ToInt32(keySpecs.Segment(loop).Position), Convert.ToInt32(keySpecs.Segment(loop).Length)
                                    );
                            }
                        }

                        // Both sides are cut to keyLength, so the match is a prefix match.
                        // CheckForLinks passes the control number's own length.
                        if (segmentKey.Substring(0, keyLength) == setKeyValue.Substring(0, keyLength)) {
                            exists = true;
                        }
                    }

                    if (!exists) {
                        anyFileDALC.GetNext(ref fileObject);
                    }
                }
            }
            return exists;
        }

        /// <summary>
        /// Runs the department-wide year rollover once the department CasePrefix no longer starts
        /// with the current two-digit year. Nine counters are reset in turn, and the CasePrefix is
        /// then advanced and saved.
        /// </summary>
        private bool CheckDepartReset() {
            _errorMessage = string.Empty;
            var passed = true;
            var resultMessage = string.Empty;

            var currentYear = DateTime.Now.ToString("yy");

            if (_quasaLin.Depart.CasePrefix.Substring(0, 2).Trim() != currentYear) {
                // The order is fixed, and the chain stops at the first counter that fails. Because
                // CheckToResetPrefix clears _errorMessage on entry, each message is collected
                // right after its own call.
                passed = ResetNextNumber(CaseType.Incident);
                resultMessage += _errorMessage;

                if (passed) {
                    passed = ResetNextNumber(CaseType.Arrest);
                    resultMessage += _errorMessage;
                }

                if (passed) {
                    passed = ResetNextNumber(CaseType.Warrant);
                    resultMessage += _errorMessage;
                }

                if (passed) {
                    passed = ResetNextNumber(CaseType.FieldInterview);
                    resultMessage += _errorMessage;
                }

                if (passed) {
                    passed = ResetNextNumber(CaseType.Accident);
                    resultMessage += _errorMessage;
                }

                if (passed) {
                    passed = ResetNextNumber(CaseType.Restraint);
                    resultMessage += _errorMessage;
                }

                if (passed) {
                    passed = ResetNextNumber(CaseType.Jail);
                    resultMessage += _errorMessage;
                }

                if (passed) {
                    passed = ResetNextNumber(CaseType.DVSA);
                    resultMessage += _errorMessage;
                }

                if (passed) {
                    passed = ResetNextNumber(CaseType.Call);
                    resultMessage += _errorMessage;
                }


                // The department prefix is advanced and saved even when a reset failed, so the
                // rollover does not run again for that year. The failing result is still returned
                // to the caller.
                _errorMessage = resultMessage;
                _quasaLin.Depart.CasePrefix = currentYear + "-";
                _quasaLin.SaveDepartFile();
            }
            return passed;
        }

        /// <summary>
        /// Returns false only when a resettable type has a blank prefix. Otherwise it returns true,
        /// and when the year changed it either restarts the counter in recordObject or leaves a
        /// warning in _errorMessage.
        /// </summary>
        private bool CheckToResetPrefix(CaseType caseType, NextNum recordObject, bool calledFromNumberGeneration) {
            _errorMessage = string.Empty;
            var subType = string.Empty;

            // Types that cannot reset skip every check and return true.
            if (CaseTypeCanReset(caseType)) {
                if (recordObject.numSubType != "") {
                    subType = "for " + recordObject.numSubType;
                }
                // Padding with two spaces keeps Substring in range for short or empty prefixes.
                if ((recordObject.Prefix + "  ").Substring(0, 2).Trim() == "") {
                    _errorMessage = "Next " +
                                    EnumExtensions.GetAttribute<CaseType>(PerformEnumerationAttributeField.CaseTypeDescription, caseType) +
                                    " number prefix " + subType +
                                    " is blank.  Contact System Administrator.  Allow Reset must be checked, or the number range needs to be saved in Department File Maintenance.";
                    return false;
                }

                if (DateTime.Now.ToString("yy") != recordObject.Prefix.Substring(0, 2)) {
                    // With reset allowed, the prefix moves to the current year and the counter
                    // restarts: "500000" for ECitation and "1" for other types. The flag is
                    // switched back to "N", so the reset happens once per year change.
                    if (recordObject.AllowResetYN == "Y") {
                        if (caseType == CaseType.ECitation) {
                            recordObject.Prefix = DateTime.Now.ToString("yy");
                            recordObject.AllowResetYN = "N";
                            recordObject.nextnumber = "500000";
                        } else {
                            recordObject.Prefix = DateTime.Now.ToString("yy") + "-";
                            recordObject.AllowResetYN = "N";
                            recordObject.nextnumber = "1";
                        }
                        // The restarted record is saved through a separate DALC. The caller's
                        // object also carries the new values, so GetNextControlNumber formats from
                        // them at once.
                        using (var nextNumDALC = new NextNumDALC(_quasaLin.DataFilePath("NEXTNUM"), _quasaLin.LoggedInID)) {
                            nextNumDALC.InsertOrUpdate(recordObject);
                        }
                    } else {
                        // With reset not allowed the old prefix stays, and only a warning is left
                        // while the method still returns true. Number generation therefore goes on
                        // with the previous year's prefix.
                        _errorMessage = EnumExtensions.GetAttribute<CaseType>(PerformEnumerationAttributeField.CaseTypeDescription, caseType) +
                                        " number prefix " + subType +
                                        " is " + recordObject.Prefix.Substring(0, 2) +
                                        ".  Contact System Administrator.  Allow Reset in Department File Maintenance must be checked off.  This will set the prefix to " +
                                        DateTime.Now.ToString("yy") + ".";
                        if (calledFromNumberGeneration) {
                            _errorMessage = _errorMessage + "This case will be saved with old prefix.";
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true when the control number already has link records. GetNextTempNumber treats
        /// such a number as taken.
        /// </summary>
        private bool CheckForLinks(CaseType caseType, string controlNumber) {
            var fileName = string.Empty;
            var fileKey = string.Empty;
            switch (caseType) {
                case CaseType.StateOBTN:
                case CaseType.OccurrenceIBR:
                case CaseType.CrimeIBR:
                case CaseType.OffenseIBR:
                    fileName = "FIRELINK";
                    // The FIRELINK key is the type's FireLinkType attribute padded to ten
                    // characters, followed by the control number. Both key 1 and key 2 are
                    // searched.
                    fileKey = StringHelper.Left(EnumExtensions.GetAttribute<CaseType>(PerformEnumerationAttributeField.FireLinkType, caseType) + StringHelper.Space(10), 10);
                    if (AnyRecordExists(fileName, fileKey + controlNumber, 1)) {
                        return true;
                    }
                    if (AnyRecordExists(fileName, fileKey + controlNumber, 2)) {
                        return true;
                    }
                    break;

                case CaseType.EMS:
                    fileName = "PCRCTRL";
                    // EMS numbers are checked in PCRCTRL on key 4, with the number padded to 25
                    // characters and compared over its own length.
                    if (AnyRecordExistsPartialKey(fileName, StringHelper.Left(controlNumber + StringHelper.Space(25), 25), 4, Convert.ToInt16(controlNumber.Length))) {
                        return true;
                    }
                    break;

                default:
                    return false;
            }

            return false;
        }

        /// <summary>
        /// Adds a schedule entry and an event entry for a case created from a call. Any exception
        /// is swallowed, so the case creation that called it still goes ahead.
        /// </summary>
        private bool CreateCaseManagementFromCall(Dispatch callInfo, string caseNumber) {
            var returnVal = false;

            try {
                //Create a Creation of the CasSched Record
                var casSchedObject = new CasSched();
                // A zero ID is written on insert. The ID the data layer assigns is read back below
                // and copied into the Real field.
                casSchedObject.AutoCaseSchedID = BtrieveTypeConverter.PutBtrLong(0); // idenitfier for the new record
                casSchedObject.AssignedDate = DateTime.Now.ToString("yyyyMMdd");
                casSchedObject.AssignedTime = DateTime.Now.ToString("HHmm");
                casSchedObject.Troop  = _quasaLin.Depart.Troop;
                casSchedObject.Barracks  = _quasaLin.Depart.Barracks;
                casSchedObject.CaseNumber = caseNumber;
                casSchedObject.CreatedByPersonnelIDDiv = callInfo.CallTakerID;
                casSchedObject.CurrentStatus = "U";
                casSchedObject.ActionRequested = "AD";
                casSchedObject.Priority = "5";
                casSchedObject.ToPersonnelID = callInfo.Officer1;
                casSchedObject.VarPortion = "Assigned from Call #:  " + callInfo.CallNum + ".  Call Reason:  " + callInfo.ReasonText;

                using (var casSchedDALC = new CasSchedDALC(_quasaLin.DataFilePath("CASSCHED"), _quasaLin.LoggedInID)) {
                    // After the insert, rows on key 3 are read and the first one with this case
                    // number and officer gets CaseSchedIDReal set to its AutoCaseSchedID.
                    if (casSchedDALC.InsertOrUpdate(casSchedObject)) {
                        //get casschedidreal
                        foreach (CasSched item in casSchedDALC.GetList(casSchedObject, 3)) //caseNumber, ToPersonnelID
                        {
                            if (item.CaseNumber == caseNumber && item.ToPersonnelID == callInfo.Officer1) {
                                item.CaseSchedIDReal = item.AutoCaseSchedID;
                                casSchedDALC.InsertOrUpdate(item);
                                break; //get out of loop.
                            }
                        }
                    }
                }

                if (casSchedObject != null) casSchedObject = null;

                //Create a Creation of the CasEvent Record
                var casEventObject = new CasEvent {
                    AutoCaseEventID = BtrieveTypeConverter.PutBtrLong(0),
                    Troop  = _quasaLin.Depart.Troop ,
                    Barracks  = _quasaLin.Depart.Barracks,
                    CaseNumber = caseNumber,
                    CaseActionTaken = "CD", //Created
                    InvolvementType = "D", //Dispatch
                    CreatedID = callInfo.CallTakerID,
                    VarPortion = "Created from Call #:  " + callInfo.CallNum + ".  Call Reason:  " + callInfo.ReasonText
                };

                using (var casEventDALC = new CasEventDALC(_quasaLin.DataFilePath("CASEVENT"), _quasaLin.LoggedInID)) {
                    // The event is found again by case number, action "CD", involvement "D" and
                    // creator, and its AutoCaseEventID is copied into CaseEventIDReal.
                    if (casEventDALC.InsertOrUpdate(casEventObject)) {
                        //get caseeventidreal

                        foreach (CasEvent item in casEventDALC.GetList(casEventObject, 0)) {
                            if ((item.CaseNumber == caseNumber && item.CaseActionTaken == "CD" &&
                                item.InvolvementType == "D" && item.CreatedID == callInfo.CallTakerID)) {
                                item.CaseEventIDReal = item.AutoCaseEventID;
                                casEventDALC.InsertOrUpdate(item);
                                break;
                            }
                        }
                    }
                }
                if (casEventObject != null) casEventObject = null;
            } catch  {
                returnVal = false;
            }


            return returnVal;
        }

        /// <summary>
        /// Without a case number nothing is created. The record kind follows StateUsesACtrl, so
        /// CaseExists later finds it in the same file.
        /// </summary>
        private bool CreateAccidentFromCall(Dispatch callInfo, string caseNumber) {
            if (string.IsNullOrEmpty(caseNumber)) {
                return false;
            }
            var returnVal = false;
            try {
                if (StateUsesACtrl()) {
                    var aCtrlObject = new ACtrl();
                    aCtrlObject.AccidentNum = caseNumber;
                    aCtrlObject.CallNum = callInfo.CallNum;
                    aCtrlObject.AccidentDate = callInfo.CallDate;
                    aCtrlObject.AccidentTime = callInfo.CallTime;
                    // Troop is set only with the central police database, and barracks only when
                    // the department is also state police.
                    if (_quasaLin.Depart.CentralPoliceDBYN == "Y") {
                        aCtrlObject.Troop  = _quasaLin.Depart.Troop ;
                        if (_quasaLin.Depart.StatePoliceYN == "Y") {
                            aCtrlObject.Barracks  = _quasaLin.Depart.Barracks ;
                        }
                    }
                    aCtrlObject.Jur = callInfo.Jurisdiction;

                    // City, state and zip come from the JUR entry of the MPSCodes table for the
                    // call's jurisdiction, using the Desc, A2 and A10 fields.
                    aCtrlObject.City = _lookupDataManager.GetLookupData(LookupTableType.MPSCodes, "JUR",
                                                                       callInfo.Jurisdiction, "Desc", CurrentAgencyCode);
                    aCtrlObject.State = _lookupDataManager.GetLookupData(LookupTableType.MPSCodes, "JUR",
                                                                        callInfo.Jurisdiction, "A2", CurrentAgencyCode);
                    aCtrlObject.Zip = _lookupDataManager.GetLookupData(LookupTableType.MPSCodes, "JUR",
                                                                      callInfo.Jurisdiction, "A10", CurrentAgencyCode);

                    aCtrlObject.Location = callInfo.Location;
                    aCtrlObject.SiteNum = callInfo.SiteNum;
                    aCtrlObject.StreetNum = callInfo.StreetNum;
                    aCtrlObject.StreetPreDir = callInfo.StreetPreDir;
                    aCtrlObject.StreetName = callInfo.StreetName;
                    aCtrlObject.StreetSuf = callInfo.StreetSuf;
                    aCtrlObject.StreetPostDir = callInfo.StreetPostDir;
                    aCtrlObject.StreetApt = callInfo.StreetApt;
                    aCtrlObject.IntersectStreetNum = callInfo.IStreetNum;
                    aCtrlObject.IntersectStreetPreDir = callInfo.IStreetPreDir;
                    aCtrlObject.IntersectStreetName = callInfo.iStreetName;
                    aCtrlObject.IntersectStreetSuf = callInfo.iStreetSuf;
                    aCtrlObject.IntersectStreetPostDir = callInfo.IStreetPostDir;
                    aCtrlObject.IntersectStreetApt = callInfo.IStreetApt;
                    aCtrlObject.OfficerID = callInfo.Officer1;
                    aCtrlObject.Zone = callInfo.Zone;
                    aCtrlObject.HasBeenSaved = "N"; // Set to no
                    // The form version is set only for the listed state codes; other states leave
                    // it unset.
                    switch (_quasaLin.Depart.State) {
                        case "OK": // Fall through
                        case "RI": // Fall through
                        case "MA": // Fall through
                        case "VT":
                            aCtrlObject.FormVersion = "3";
                            break;
                        case "NJ": // Fall through
                        case "NY": // Fall through
                        case "FL":
                            aCtrlObject.FormVersion = "2";
                            break;
                        case "OH":
                            aCtrlObject.FormVersion = "1";
                            break;
                    }
                    using (var aCtrlDALC = new ACtrlDALC(_quasaLin.DataFilePath("ACTRL"), _quasaLin.LoggedInID)) {
                        returnVal = aCtrlDALC.InsertOrUpdate(aCtrlObject);
                    }
                    aCtrlObject = null;
                } else { //CRASH
                    //create the crash record
                    var crashObject = new Crash();
                    // The CRASH path writes the crash first. The link, location and officer
                    // records follow only if that write succeeded.
                    crashObject.CaseNum = caseNumber;
                    crashObject.CrashDate = callInfo.CallDate;
                    crashObject.CrashTime = callInfo.CallTime;
                    if (_quasaLin.Depart.CentralPoliceDBYN == "Y") {
                        crashObject.Troop  = _quasaLin.Depart.Troop ;
                        if (_quasaLin.Depart.StatePoliceYN == "Y") {
                            crashObject.Barracks  = _quasaLin.Depart.Barracks ;
                        }
                    }
                    using (var crashDALC = new CrashDALC(_quasaLin.DataFilePath("CRASH"), _quasaLin.LoggedInID)) {
                        returnVal = crashDALC.InsertOrUpdate(crashObject);
                    }

                    if (returnVal) { //crash is created
                        //create the RmsLink
                        var strCad = string.Empty;  //to hold refence to a call if
                        var strCrm = string.Empty;  // to hold reference to accident

                        var rmsLinkObject = new RmsLink();
                        rmsLinkObject.CaseNum = callInfo.CallNum; //Checking for an existing Call
                        rmsLinkObject.CaseType = ((int) CaseType.Call).ToString(); //39
                        using (var rmsLinkDALC = new RmsLinkDALC(_quasaLin.DataFilePath("RMSLINK"), _quasaLin.LoggedInID)) {
                            var rmsLinkObjects = rmsLinkDALC.GetList(rmsLinkObject, 2); //rmslink2 - search by CaseNum and CaseType
                            // A call or crash that has no link row yet gets a new GUID; otherwise
                            // the GUID of the first existing row is reused.
                            if (rmsLinkObjects.Count == 0) {
                                strCad = StringHelper.GetGUID();
                            } else {
                                strCad = rmsLinkObjects[0].CaseGUID;
                            }

                            //checking for an existing CRMs Record
                            rmsLinkObjects.Clear(); // reset recordcount
                            rmsLinkObject.tClearRec();
                            rmsLinkObject.CaseNum = crashObject.CaseNum; 
                            rmsLinkObject.CaseType = ((int) CaseType.Accident).ToString(); //--Accident = 8

                            rmsLinkObjects = rmsLinkDALC.GetList(rmsLinkObject, 2); //rmslink2 - search by CaseNum and CaseType
                            if (rmsLinkObjects.Count == 0) {
                                strCrm = StringHelper.GetGUID();
                            } else {
                                strCrm = rmsLinkObjects[0].CaseGUID;
                            }

                            // The link row ties the crash GUID to the call GUID under the crash's
                            // case number and the Accident type.
                            if (strCad != string.Empty && strCrm != string.Empty) {
                                //create link in RmsLink
                                rmsLinkObject.tClearRec();
                                rmsLinkObject.CaseGUID = strCrm;
                                rmsLinkObject.LinkedCaseGUID = strCad;
                                rmsLinkObject.CaseNum = crashObject.CaseNum;
                                rmsLinkObject.CaseType = ((int) CaseType.Accident).ToString(); //--Accident = 8
                                rmsLinkDALC.InsertOrUpdate(rmsLinkObject);
                            }
                            rmsLinkObjects = null;
                        }
                        rmsLinkObject = null;


                        //add location to crashrecord
                        var crLocObject = new CrLoc();
                        // Location "01" is the main address. The key fields set here are used for
                        // the lookup, so an existing row is updated in place rather than
                        // duplicated.
                        crLocObject.ObjectGUID = strCrm;
                        crLocObject.LocationReferenceType = "0";
                        crLocObject.RelativeLocationYN = "N";
                        crLocObject.OrderIndex = "01";

                        // An existing "01" row keeps its LocationID; the address fields below are
                        // overwritten from the call every time.
                        using (var crLocDALC = new CrLocDALC(_quasaLin.DataFilePath("CRLOC"), _quasaLin.LoggedInID)) {
                            //if present don't reset!
                            if (!crLocDALC.Get(ref crLocObject)) {
                                crLocObject.ObjectGUID = strCrm;
                                crLocObject.LocationReferenceType = "0";
                                crLocObject.RelativeLocationYN = "N";
                                crLocObject.OrderIndex = "01";
                                crLocObject.CaseNum = crashObject.CaseNum;
                                crLocObject.LocationID = StringHelper.GetGUID();
                                crLocObject.ObjectGuidType = "0";
                            }

                            crLocObject.Jur = callInfo.Jurisdiction;

                            crLocObject.City = _lookupDataManager.GetLookupData(LookupTableType.MPSCodes, "JUR",
                                                                               callInfo.Jurisdiction, "Desc", CurrentAgencyCode);
                            crLocObject.State = _lookupDataManager.GetLookupData(LookupTableType.MPSCodes, "JUR",
                                                                                callInfo.Jurisdiction, "A2", CurrentAgencyCode);
                            crLocObject.Zip = _lookupDataManager.GetLookupData(LookupTableType.MPSCodes, "JUR",
                                                                              callInfo.Jurisdiction, "A10", CurrentAgencyCode);

                            crLocObject.LocationName = callInfo.Location;
                            crLocObject.SiteNum = callInfo.SiteNum;
                            crLocObject.StreetNum = callInfo.StreetNum;
                            crLocObject.StreetPreDir = callInfo.StreetPreDir;
                            crLocObject.StreetName = callInfo.StreetName;
                            crLocObject.StreetSuf = callInfo.StreetSuf;
                            crLocObject.StreetPostDir = callInfo.StreetPostDir;
                            crLocObject.StreetApt = callInfo.StreetApt;

                            crLocObject.Zone = callInfo.Zone;
                            crLocObject.Latitude = callInfo.Latitude;
                            crLocObject.Longitude = callInfo.Longitude;
                            returnVal = crLocDALC.InsertOrUpdate(crLocObject);

                            // The intersection row "02" is handled only if the main location
                            // saved.
                            if (returnVal) {
                                //add intersection if there was one.
                                crLocObject.tClearRec();
                                crLocObject.ObjectGUID = strCrm;
                                crLocObject.LocationReferenceType = "0";
                                crLocObject.RelativeLocationYN = "N";
                                crLocObject.OrderIndex = "02";

                                // An existing "02" row is deleted when the call has no
                                // intersection street. A new "02" row is prepared but saved only
                                // when there is one.
                                if (!crLocDALC.Get(ref crLocObject)) {
                                    crLocObject.ObjectGUID = strCrm;
                                    crLocObject.LocationReferenceType = "0";
                                    crLocObject.RelativeLocationYN = "N";
                                    crLocObject.OrderIndex = "02";
                                    crLocObject.CaseNum = crashObject.CaseNum;
                                    crLocObject.LocationID = StringHelper.GetGUID();
                                    crLocObject.ObjectGuidType = "0";
                                } else {
                                    if (callInfo.iStreetName == "") {
                                        crLocDALC.Delete(crLocObject); //if there is no intersection information delete [else clause: save it]
                                    }
                                }


                                // The intersection street fields of the call fill the street
                                // fields of the "02" row.
                                if (callInfo.iStreetName != "") {
                                    crLocObject.Jur = callInfo.Jurisdiction;

                                    crLocObject.City = _lookupDataManager.GetLookupData(LookupTableType.MPSCodes,
                                        "JUR", callInfo.Jurisdiction, "Desc", CurrentAgencyCode);
                                    crLocObject.State = _lookupDataManager.GetLookupData(LookupTableType.MPSCodes, "JUR",
                                        callInfo.Jurisdiction, "A2", CurrentAgencyCode);
                                    crLocObject.Zip = _lookupDataManager.GetLookupData(LookupTableType.MPSCodes, "JUR",
                                        callInfo.Jurisdiction, "A10", CurrentAgencyCode);

                                    crLocObject.LocationName = callInfo.Location;
                                    crLocObject.SiteNum = callInfo.SiteNum;
                                    crLocObject.IntersectionTypeCode = "";
                                    crLocObject.StreetNum = callInfo.IStreetNum;
                                    crLocObject.StreetPreDir = callInfo.IStreetPreDir;
                                    crLocObject.StreetName = callInfo.iStreetName;
                                    crLocObject.StreetSuf = callInfo.iStreetSuf;
                                    crLocObject.StreetPostDir = callInfo.IStreetPostDir;
                                    crLocObject.StreetApt = callInfo.IStreetApt;

                                    crLocObject.Zone = callInfo.Zone;
                                    crLocObject.Latitude = callInfo.Latitude;
                                    crLocObject.Longitude = callInfo.Longitude;
                                    returnVal = crLocDALC.InsertOrUpdate(crLocObject);
                                }
                            }
                        }

                        //create the officer record for the crash.
                        if (callInfo.Officer1 != "") {
                            // An officer row is added only when the call names a first officer,
                            // linked by case number and the Accident type.
                            var officerObject = new Officer();
                            officerObject.CaseNum = crashObject.CaseNum;
                            officerObject.CaseType = ((int) CaseType.Accident).ToString(); //8
                            officerObject.OfficerType = "2";
                            officerObject.OfficerTypeRankingNumber = "1";
                            officerObject.OfficerID = callInfo.Officer1;

                            using (var officerDALC = new OfficerDALC(_quasaLin.DataFilePath("OFFICER"), _quasaLin.LoggedInID)) {
                                returnVal = officerDALC.InsertOrUpdate(officerObject);
                            }

                            if (officerObject != null) officerObject = null;
                        }

                        if (crLocObject != null) crLocObject = null;
                    }
                    if (crashObject != null) crashObject = null;
                }
                // The result is that of the last write performed. Case management is added only
                // after a successful save and only when UseCaseManagementYN is "Y".
                if (returnVal && _quasaLin.Depart.UseCaseManagementYN == "Y") {
                    CreateCaseManagementFromCall(callInfo, caseNumber);
                }
            }
            catch {
                returnVal = false;
            }

            return returnVal;
        }

        /// <summary>
        /// Creates an open arrest from the call, using the call date and time as arrest, reported
        /// and booking values.
        /// </summary>
        private bool CreateArrestFromCall(Dispatch callInfo, string caseNumber) {
            if (string.IsNullOrEmpty(caseNumber)) {
                return false;
            }
            var returnVal = false;
            try {
                var arrestObject = new Arrest();
                arrestObject.ArrestNum = caseNumber;
                arrestObject.CallNum = callInfo.CallNum;
                arrestObject.ArrestDate = callInfo.CallDate;
                arrestObject.ArrestTime = callInfo.CallTime;
                arrestObject.ReportedDate = callInfo.CallDate;
                arrestObject.ReportedTime = callInfo.CallTime;
                arrestObject.BookingDate = callInfo.CallDate;
                arrestObject.IBRmodifyDate = callInfo.CallDate;
                arrestObject.Status = "O"; //Open
                arrestObject.ArrestingID = callInfo.Officer1;
                if (_quasaLin.Depart.CentralPoliceDBYN == "Y") {
                    arrestObject.Troop  = _quasaLin.Depart.Troop ;
                    if (_quasaLin.Depart.StatePoliceYN == "Y") {
                        arrestObject.Barracks  = _quasaLin.Depart.Barracks ;
                    }
                }

                using (var arrestDALC = new ArrestDALC(_quasaLin.DataFilePath("ARREST"), _quasaLin.LoggedInID)) {
                    returnVal = arrestDALC.InsertOrUpdate(arrestObject);
                }

                // Case management follows only a successful save, and only when the department
                // uses it.
                if (returnVal && _quasaLin.Depart.UseCaseManagementYN == "Y") {
                    CreateCaseManagementFromCall(callInfo, arrestObject.ArrestNum);
                }
                arrestObject = null;
            } catch {
                returnVal = false;
            }

            return returnVal;
        }

        /// <summary>
        /// The same CITHEAD record serves both kinds, told apart by ECitationYN, which GetCaseType
        /// reads later.
        /// </summary>
        private bool CreateCitationFromCall(Dispatch callInfo, bool isECitation, string caseNumber) {
            if (string.IsNullOrEmpty(caseNumber)) {
                return false;
            }
            var returnVal = false;

            try {
                var citationObject = new Cithead();
                citationObject.CitationNum = caseNumber;
                if (isECitation) {
                    citationObject.ECitationYN = "Y";
                } else {
                    citationObject.ECitationYN = "N";
                }
                citationObject.CallNum = callInfo.CallNum;
                citationObject.CitationDate = callInfo.CallDate;
                citationObject.CitationTime = callInfo.CallTime;
                citationObject.OfficerID = callInfo.Officer1;
                if (_quasaLin.Depart.CentralPoliceDBYN == "Y") {
                    citationObject.Troop  = _quasaLin.Depart.Troop ;
                    if (_quasaLin.Depart.StatePoliceYN == "Y") {
                        citationObject.Barracks  = _quasaLin.Depart.Barracks ;
                    }
                }

                using (var citheadDALC = new CitheadDALC(_quasaLin.DataFilePath("CITHEAD"), _quasaLin.LoggedInID)) {
                    returnVal = citheadDALC.InsertOrUpdate(citationObject);
                }
                // Unlike the other creators, case management is called for every saved citation
                // without checking UseCaseManagementYN.
                if (returnVal) {
                    CreateCaseManagementFromCall(callInfo, citationObject.CitationNum);

                    // Only e-citations get a tracking row, keyed by the department troop as
                    // AgencyCode and the citation number.
                    if (isECitation) {
                        var etrackObject = new ETRACK();
                        etrackObject.AgencyCode  = _quasaLin.Depart.Troop ;
                        etrackObject.CitationNum = citationObject.CitationNum;

                        using (var etrackDALC = new ETRACKDALC(_quasaLin.DataFilePath("ETRACK"), _quasaLin.LoggedInID)) {
                            // An existing tracking row is left untouched; a new one is filled from
                            // the department and the call.
                            if (!etrackDALC.Get(ref etrackObject)) {
                                etrackObject.tClearRec();
                                etrackObject.AgencyCode  = _quasaLin.Depart.Troop ;
                                etrackObject.CitationNum = citationObject.CitationNum;
                                etrackObject.Troop  = _quasaLin.Depart.Troop ;
                                etrackObject.Barracks  = _quasaLin.Depart.Barracks ;
                                etrackObject.OfficerPulledFor = callInfo.Officer1;
                                etrackObject.OfficerCreatedBy = callInfo.CallTakerID;
                                etrackDALC.InsertOrUpdate(etrackObject);
                            }
                        }
                        etrackObject = null;
                    }
                }
                citationObject = null;
            } catch {
                returnVal = false;
            }
            return returnVal;
        }

        /// <summary>
        /// Creates the FI record from the call, with the call's first and second officers as
        /// interviewing and assisting IDs.
        /// </summary>
        private bool CreateFieldInterviewFromCall(Dispatch callInfo, string caseNumber) {
            if (string.IsNullOrEmpty(caseNumber)) {
                return false;
            }
            var returnVal = false;

            try {
                var FIObject = new FI();
                FIObject.FieldNum = caseNumber;
                FIObject.CallNum = callInfo.CallNum;
                FIObject.InterviewedDate = callInfo.CallDate;
                FIObject.InterviewedTime = callInfo.CallTime;
                FIObject.ReportedDate = callInfo.CallDate;
                FIObject.ReportedTime = callInfo.CallTime;
                FIObject.InterviewingId = callInfo.Officer1;
                FIObject.AssistingID = callInfo.Officer2;
                if (_quasaLin.Depart.CentralPoliceDBYN == "Y") {
                    FIObject.Troop  = _quasaLin.Depart.Troop ;
                    if (_quasaLin.Depart.StatePoliceYN == "Y") {
                        FIObject.Barracks  = _quasaLin.Depart.Barracks ;
                    }
                }
                using (var fiDALC = new FIDALC(_quasaLin.DataFilePath("FI"), _quasaLin.LoggedInID)) {
                    returnVal = fiDALC.InsertOrUpdate(FIObject);
                }

                if (returnVal && _quasaLin.Depart.UseCaseManagementYN == "Y") {
                    CreateCaseManagementFromCall(callInfo, FIObject.FieldNum);
                }

                FIObject = null;
            } catch {
                returnVal = false;
            }

            return returnVal;
        }

        private bool CreateIncidentFromCall(Dispatch callInfo, string caseNumber) {
            // Delegates with an empty status.
            return CreateIncidentFromCall(callInfo, caseNumber, string.Empty);
        }

        private bool CreateIncidentFromCall(Dispatch callInfo, string caseNumber, string status) {
            if (string.IsNullOrEmpty(caseNumber)) {
                return false;
            }
            var returnVal = false;

            try {
                var incidentObject = new Incident();
                incidentObject.IncidentNum = caseNumber;
                incidentObject.CallNum = callInfo.CallNum;
                incidentObject.IncidentDate = callInfo.CallDate;
                incidentObject.IncidentTime = callInfo.CallTime;
                incidentObject.ReportDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
                incidentObject.ReportTime = DateTime.Now.ToString("HHmm");
                incidentObject.IBRmodified = callInfo.CallDate;
                incidentObject.ReportingID = callInfo.Officer1;
                incidentObject.Status = status; //Complete - 'set this from function call - default is String.Empty'
                // A completed incident ("C") gets the report date as its status date.
                if (status == "C") {
                    incidentObject.StatusDate = incidentObject.ReportDate;
                }
                if (_quasaLin.Depart.CentralPoliceDBYN == "Y") {
                    incidentObject.Troop  = _quasaLin.Depart.Troop ;
                    if (_quasaLin.Depart.StatePoliceYN == "Y") {
                        incidentObject.Barracks  = _quasaLin.Depart.Barracks ;
                    }
                }

                using (var incidentDALC = new IncidentDALC(_quasaLin.DataFilePath("INCIDENT"), _quasaLin.LoggedInID)) {
                    returnVal = incidentDALC.InsertOrUpdate(incidentObject);
                }

                //if later than already complete.
                if (returnVal && status != "C" && _quasaLin.Depart.UseCaseManagementYN == "Y") {
                    // Incidents created as complete get no case management entry.
                    CreateCaseManagementFromCall(callInfo, incidentObject.IncidentNum);
                }

                incidentObject = null;
            } catch {
                returnVal = false;
            }

            return returnVal;
        }

        /// <summary>
        /// Creates a new NEXTNUM record for the case type when none exists yet.
        /// </summary>
        /// <param name="caseType"></param>
        /// <param name="initialNextNumberValue"></param>
        /// <param name="allowReset"></param>
        /// <param name="numberSubType"></param>
        /// <param name="upperBound"></param>
        /// <param name="prefix"></param>
        /// <returns></returns>
        public bool CreateNewNextNumRecord(CaseType caseType, string initialNextNumberValue, string allowReset = "",
            string numberSubType = "", string upperBound = "", string prefix = "") {
            // Creates a NEXTNUM record only when none exists for this type and sub type. It
            // returns false without change when one does, and on a failed insert it returns false
            // with a message.
            var resultAllowReset = allowReset.Trim();
            var resultUpperBound = upperBound.Trim();
            var resultPrefix = prefix.Trim();

            if (NextNumberExists(caseType, numberSubType)) {
                return false;
            }

            initialNextNumberValue = initialNextNumberValue.Trim();
            numberSubType = numberSubType.Trim();

            // Blank values are filled from the getters, which for a missing record give the
            // current year prefix (without a dash for ECitation, empty for fixed-sequence types).
            // The reset flag becomes "Y", or "N" for fixed-sequence types; the bound is empty, or
            // "999999" for ECitation.
            if (string.IsNullOrEmpty(resultPrefix)) {
                resultPrefix = GetNumberPrefix(caseType, numberSubType);
            }

            if (string.IsNullOrEmpty(resultAllowReset)) {
                resultAllowReset = GetAllowResetYN(caseType, numberSubType);
            }

            if (string.IsNullOrEmpty(resultUpperBound)) {
                resultUpperBound = GetUpperBound(caseType, numberSubType);
            }


            using (var nextNumDALC = new NextNumDALC(_quasaLin.DataFilePath("NEXTNUM"), _quasaLin.LoggedInID)) {
                var nextNum = new NextNum {
                    AgencyCode = GetAgencyCode(caseType),
                    NumTypeKey = GetNumTypeKey(caseType),
                    numSubType = numberSubType,
                    Prefix = resultPrefix,
                    AllowResetYN = resultAllowReset,
                    nextnumber = initialNextNumberValue,
                    UpperBound = resultUpperBound,
                    NumberLastUsedDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now),
                    NumberLastUsedTime = DateTimeHelper.ConvertToZalveroTime(DateTime.Now),
                    NumberLastUsedID = _quasaLin.LoggedInID
                };

                // Insert is used rather than InsertOrUpdate, so an existing record is never
                // overwritten here.
                if (nextNumDALC.Insert(ref nextNum) == BtrStatus.Success) {
                    return true;
                }
                _errorMessage = "Could not create '" + GetNumTypeKey(caseType) +
                                "' NextNum record.  If you keep getting this message, then please contact technical support.";
                return false;
            }
        }

        public bool DeleteNextNumber(CaseType caseType, string numberSubType) {
            numberSubType = numberSubType.Trim();

            // Removes the record keyed by agency code, type key and trimmed sub type, and returns
            // the delete result.
            using (var nextNumDALC = new NextNumDALC(_quasaLin.DataFilePath("NEXTNUM"), " ")) {
                var nextNum = new NextNum {
                    AgencyCode = GetAgencyCode(caseType),
                    NumTypeKey = GetNumTypeKey(caseType),
                    numSubType = numberSubType
                };

                return nextNumDALC.Delete(nextNum);
            }
        }

        /// <summary>
        /// Turns a call number into the shared front part of case numbers made from that call, with
        /// the department's troop and barracks put into the year part.
        /// </summary>
        private string GetAgencyFormattedCaseNumber(string callNumber) {
            var returnVal = string.Empty;
            var prefix = string.Empty;
            var suffix = string.Empty;

            var splitIndex = callNumber.IndexOf("-", StringComparison.Ordinal);

            // A call number with a dash is split after the first dash; "ab-57" gives "ab-" and
            // "57".
            if (splitIndex > -1) {
                prefix = callNumber.Substring(0, splitIndex + 1);
                suffix = callNumber.Substring(splitIndex + 1);
            } else {
                var dispObj = new Dispatch();
                dispObj.CallNum = callNumber;
                using (var dispDALC = new DispatchDALC(_quasaLin.DataFilePath("DISPATCH"), " ")) {
                    if (dispDALC.Get(ref dispObj)) {
                        // A call number without a dash is looked up, and characters 2 and 3 of the
                        // call's CallDate plus "-" form the prefix. An unknown call returns an
                        // empty string.
                        prefix = dispObj.CallDate.Substring(2, 2) + "-";
                        suffix = callNumber;
                    } else {
                        return string.Empty;
                    }
                }
                dispObj.Dispose();
                dispObj = null;
            }

            // With the central police database and troop "T1" without state police, "ab-57"
            // becomes "abT1-57". Without the central database the parts are simply joined again.
            if (_quasaLin.Depart.CentralPoliceDBYN == "Y") {
                if (_quasaLin.Depart.StatePoliceYN == "Y") {
                    if (_quasaLin.Depart.State != "MA") {
                        returnVal = prefix.Substring(0, 2) + _quasaLin.Depart.Troop + _quasaLin.Depart.Barracks + "-" + suffix;
                    } else {
                        returnVal = prefix.Substring(0, 2) + _quasaLin.Depart.Barracks + "-" + suffix;
                    }
                } else {
                    returnVal = prefix.Substring(0, 2) + _quasaLin.Depart.Troop + "-" + suffix;
                }
            } else {
                returnVal = prefix + suffix;
            }

            return returnVal;
        }

        private string GetFormattedControlNumber(CaseType caseType, string nextNumberValue, string numberPrefix) {
            return GetFormattedControlNumber(caseType, nextNumberValue, numberPrefix, string.Empty);
        }

        /// <summary>
        /// Lays out a formatted number from a counter value, by type. Worked default case: prefix
        /// "ab-", agency "X", counter "57" and suffix "SS" give "abX-57-SS", and with sub type "MP"
        /// they give "abX-57.MP-SS".
        /// </summary>
        private string GetFormattedControlNumber(CaseType caseType, string nextNumberValue, string numberPrefix, string numberSubType) {
            var returnValue = string.Empty;
            switch (caseType) {
                case CaseType.Registration: // A + Next Num
                    // Registration numbers are "A" plus the counter, so counter 57 gives "A57".
                    returnValue = "A" + nextNumberValue;
                    break;
                case CaseType.NumIbrReviewNum: // Next Num
                case CaseType.NumIbrHasBeenReviewed:
                case CaseType.StateOBTN:
                case CaseType.NumIbrExecResp:
                    returnValue = nextNumberValue;
                    break;
                case CaseType.ECitation: // Prefix + ORI + Next Num 
                    // E-citations join the first two prefix characters, the department
                    // ECitationORI and the counter, with no dashes or suffix.
                    returnValue = numberPrefix.Substring(0, 2) + _quasaLin.Depart.ECitationORI + nextNumberValue;
                    break;
                case CaseType.Gang: // Lead 0's + Next Num (17 characters) + suffix
                    // Gang counter 57 becomes "00000000000000057" followed by "-" and the type
                    // suffix.
                    returnValue = nextNumberValue.PadLeft(17, '0') + "-" +
                                  EnumExtensions.GetAttribute<CaseType>(PerformEnumerationAttributeField.AbbreviatedFourCharacterText, caseType);
                    break;
                case CaseType.Call: // Prefix + agency + Next Num
                    // Calls use the prefix and agency part but no type suffix, so the result is
                    // "abX-57" for the values in the default example.
                    returnValue = numberPrefix.Substring(0, 2) + GetPrefixAddition(caseType) + "-" + nextNumberValue;
                    break;
                case CaseType.Lineup: // "L" + Lead 0's + Next Num (7 character total)
                    // Lineup counter 57 gives "L0000057"; Image and Evidence give "00000057";
                    // MasterNames gives "000000057".
                    returnValue = "L" + nextNumberValue.PadLeft(7, '0');
                    break;
                case CaseType.Image: // IMAGES - Next num       (8 character total)
                case CaseType.Evidence: // 
                    returnValue = nextNumberValue.PadLeft(8, '0');
                    break;
                case CaseType.MasterNames: // Next Num        (9 characters)
                    returnValue = nextNumberValue.PadLeft(9, '0');
                    break;
                default:
                    returnValue = numberPrefix.Substring(0, 2) + GetPrefixAddition(caseType) + "-" + nextNumberValue;
                    if (string.IsNullOrEmpty(numberSubType)) {
                        returnValue = returnValue + "-" + EnumExtensions.GetAttribute<CaseType>(PerformEnumerationAttributeField.AbbreviatedFourCharacterText, caseType);
                    } else {
                        returnValue = returnValue + "." + numberSubType + "-" + EnumExtensions.GetAttribute<CaseType>(PerformEnumerationAttributeField.AbbreviatedFourCharacterText, caseType);
                    }
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// In "C" mode, builds a case number from the related call number plus the type suffix, and
        /// adds letters when that number is taken. Returns false for unsupported types or when no
        /// free variant exists; caseNumber then holds the last candidate tried.
        /// </summary>
        private bool GetNextCaseSequence(CaseType caseType, ref string caseNumber) {
            //Default the output parammeter.
            var returnVal = false;

            caseNumber = caseNumber.Trim();

            // The shared part comes from GetAgencyFormattedCaseNumber, so call "ab-57" without the
            // central database gives "ab-57".
            var sharedPrefix = GetAgencyFormattedCaseNumber(caseNumber);

            var newCaseNum = string.Empty;
            var srchChar1 = string.Empty;
            var srchChar2 = string.Empty;

            // Only incidents, arrests, field interviews and accidents can share a call's number.
            switch (caseType) {
                case CaseType.Incident:
                    newCaseNum = "-OF";
                    break;
                case CaseType.Arrest:
                    newCaseNum = "-AR";
                    break;
                case CaseType.FieldInterview:
                    newCaseNum = "-FI";
                    break;
                case CaseType.Accident:
                    newCaseNum = "-AC";
                    break;
                default:
                    return false;
            }

            caseNumber = sharedPrefix + newCaseNum;
            // The plain form, for example "ab-57-OF", is tried first.
            if (CaseExists(caseType, caseNumber)) {
                //Start at the Letter A
                for (var letter1 = 0; letter1 <= 25; letter1++) {
                    // Next come single letters, "ab-57-A-OF" to "ab-57-Z-OF".
                    srchChar1 = ((char)('A' + letter1)).ToString();

                    caseNumber = sharedPrefix + "-" + srchChar1 + newCaseNum;

                    if (!CaseExists(caseType, caseNumber)) {
                        returnVal = true;
                        break;
                    }
                }

                // Then two-letter forms from "ab-57-AA-OF" to "ab-57-ZZ-OF", so 26 plus 676
                // variants are tried before giving up.
                if (!returnVal) {
                    // no clean slots were detected, try again.
                    for (var letter1 = 0; letter1 <= 25; letter1++) {
                        if (returnVal) break;
                        srchChar1 = ((char)('A' + letter1)).ToString();
                        for (var letter2 = 0; letter2 <= 25; letter2++) {
                            srchChar2 = ((char)('A' + letter2)).ToString();
                            caseNumber = sharedPrefix + "-" + srchChar1 + srchChar2 + newCaseNum;

                            if (!CaseExists(caseType, caseNumber)) {
                                returnVal = true;
                                break;
                            }
                        }
                    }
                }
            } else {
                returnVal = true;
            }
            return returnVal;
        }

        /// <summary>
        /// Gets the next case number type key for the case type specified.
        /// </summary>
        /// <param name="caseType">The type of case</param>
        /// <returns>The key as a string</returns>
        private string GetNumTypeKey(CaseType caseType) {
            // The type key in the NEXTNUM key. It starts from the suffix attribute and is replaced
            // or extended for the listed types.
            var returnValue = EnumExtensions.GetAttribute<CaseType>(PerformEnumerationAttributeField.AbbreviatedFourCharacterText, caseType);
            switch (caseType) {
                // State OBTN uses the fixed key "OBT", and the two IBR review counters add "S" or
                // "L".
                case CaseType.StateOBTN:
                    returnValue = "OBT";
                    break;
                case CaseType.NumIbrReviewNum:
                    returnValue = returnValue + "S";
                    break;
                case CaseType.NumIbrHasBeenReviewed:
                    returnValue = returnValue + "L";
                    break;
                // The dispatch-side counters add one letter for the running system, so each system
                // keeps its own counter. In the Mps system DispatchFireYN "O" selects "F" and any
                // other value "D"; Fms adds "F", Jms "J" and Civ "C".
                case CaseType.DispatchCallRecord:
                case CaseType.DispatchCallLocker:
                case CaseType.FireCallRecord:
                case CaseType.DispatchChronologyDetail:
                case CaseType.FireCallNarrative:
                case CaseType.DispatchNarrative:
                    switch (_quasaLin.CurrentSystem) {
                        // Gold and Silver are the dispatch (MPS) system.
                        case ZalveroSystem.Mps:
                            if (_quasaLin.Depart.DispatchFireYN == "O") {
                                returnValue = returnValue + "F";
                            } else {
                                returnValue = returnValue + "D";
                            }
                            break;

                        case ZalveroSystem.Fms:
                            returnValue = returnValue + "F";
                            break;

                        case ZalveroSystem.Jms:
                            returnValue = returnValue + "J";
                            break;
                        case ZalveroSystem.Civ:
                            returnValue = returnValue + "C";
                            break;
                    }
                    break;

                case CaseType.Incident:
                case CaseType.Arrest:
                case CaseType.Warrant:
                case CaseType.FieldInterview:
                case CaseType.Restraint:
                case CaseType.Accident:
                case CaseType.MasterNames:
                case CaseType.Registration:
                case CaseType.Call:
                case CaseType.ECitation:
                case CaseType.DVSA:
                case CaseType.Division:
                case CaseType.Lineup:
                case CaseType.Image:
                case CaseType.Evidence:
                    // These types are keyed by their numeric enum value, not by their suffix.
                    returnValue = ((int)caseType).ToString();
                    break;
                default:
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// The dispatch-side record types get no agency part; every other type uses GetAgencyCode.
        /// </summary>
        private string GetPrefixAddition(CaseType caseType) {
            switch (caseType) {
                case CaseType.DispatchCallRecord: // No addition
                case CaseType.DispatchCallLocker:
                case CaseType.FireCallRecord:
                case CaseType.DispatchChronologyDetail:
                case CaseType.FireCallNarrative:
                case CaseType.DispatchNarrative:
                    return string.Empty;

                default:
                    return GetAgencyCode(caseType);
            }
        }

        private bool ResetNextNumber(CaseType caseType) {
            return ResetNextNumber(caseType, string.Empty);
        }

        /// <summary>
        /// Reads the type's NEXTNUM record and applies the year-change rules without the
        /// number-generation note. It returns false only when a resettable type has a blank prefix.
        /// </summary>
        private bool ResetNextNumber(CaseType caseType, string numberSubType) {
            var returnVal = false;

            using (var nextNumDALC = new NextNumDALC(_quasaLin.DataFilePath("NEXTNUM"), " ")) {
                var nextNum = new NextNum {
                    AgencyCode = GetAgencyCode(caseType),
                    NumTypeKey = GetNumTypeKey(caseType),
                    numSubType = numberSubType
                };

                nextNumDALC.Get(ref nextNum);

                returnVal = CheckToResetPrefix(caseType, nextNum, false);
            }

            return returnVal;
        }
        /// <summary>
        /// Departments with these state codes keep accidents in ACTRL; all others keep them in
        /// CRASH.
        /// </summary>
        private bool StateUsesACtrl() {
            switch (_quasaLin.Depart.State) {
                case "MA": // Massachusetts
                case "NY": // New York 
                case "NJ": // New Jersey
                case "RI": // Rhode Island
                case "CT": // Connecticut
                case "OK": // Oklahoma
                case "VT": // Garnonor
                case "MT": // Montana
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Types whose counters stop at an upper bound. For them GetNextControlNumber checks the
        /// bound, CaseTypeCanReset may refuse yearly resets, and the bool FormatControlNumber
        /// accepts any value.
        /// </summary>
        private bool UpperBoundActive(CaseType caseType) {
            if (caseType == CaseType.NumIbrReviewNum || caseType == CaseType.NumIbrHasBeenReviewed || caseType == CaseType.ECitation || caseType == CaseType.NumIbrExecResp || caseType == CaseType.Division ) return true;
            return false;
        }
        #endregion
    }
}
