using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mps.Interfaces.Business.Interface.Definition;

namespace QuaveVik.Zalvero.Mps.Interfaces.Business.Helpers
{
    /// <summary>
    /// Site Cautions
    /// </summary>
    public partial class SiteCautions
    {
        /// <summary>
        /// Dictionary for Site Cautions
        /// </summary>
        private Dictionary<string, string> _siteCautions;
        /// <summary>
        /// Record for PCaution
        /// </summary>
        private PCaution rPCaution;
        /// <summary>
        /// DataAccess Layer Object for PCaution
        /// </summary>
        private PCautionDALC pCautionDALC;
        /// <summary>
        /// Record for Permit
        /// </summary>
        private Permit rPermit;
        /// <summary>
        /// DataAccess Layer Object for Permit
        /// </summary>
        private PermitDALC permitDALC;
        /// <summary>
        /// Indicates if Object has been disposed
        /// </summary>
        private Boolean _disposed;
        /// <summary>
        /// QuasaLin object which is used for locating File Paths
        /// for PCaution and the PERMIT
        /// </summary>
        private QuasaLin _quasaLin;
        /// <summary>
        /// A private variable to tell if the database has been read yet
        /// </summary>
        private Boolean bReadDB;
        /// <summary>
        /// A private variable to see if the PERMIT is being used
        /// This will be set after all of the caution and comment records are
        /// read and if there are none then will read the permit.
        /// </summary>
        private Boolean bUsingPermit;

        // Constant used when AgencyID is null
        private const string SC_NO_AGENCY_ID = ""; // examples:  "01", "PD01"

        private const string SCST_CHAR_POLICE = "P";
        private const string SCST_CHAR_DISPATCH = "D";
        private const string SCST_CHAR_EMS = "E";
        private const string SCST_CHAR_FIRE = "F";
        private const string SCST_CHAR_GENERAL = "G";

        private enum ENUM_SC_SERVICE_TYPES
        {
            SCST_POLICE = 0,
            SCST_DISPATCH = 1,
            SCST_EMS = 2,
            SCST_FIRE = 3,
            SCST_GENERAL = 4
        };

        private const int SC_INDEX_JUR_SITE_AGENCY = 0;
        private const int SC_INDEX_MODIFIED = 1;

        private const string SC_TEXT_TYPE = "C";

        private const string SC_ORDINAL = "";

        /// <summary>
        /// Constructor for the SiteCaution Class
        /// </summary>
        /// <param name="quasalin"></param>
        public SiteCautions(QuasaLin quasalin)
        {
            // Both files are opened here with no handler, so an open failure throws from the
            // constructor. They stay open until Dispose.
            _quasaLin = quasalin;
            _siteCautions = new Dictionary<string, string>();

            // Initialize PCaution
            rPCaution = new PCaution();
            rPCaution.AutoTrimFields = true;
            pCautionDALC = new PCautionDALC();
            pCautionDALC.OpenFile(_quasaLin.DataFilePath("PCAUTION"));

            // Initialize Permit
            rPermit = new Permit();
            rPermit.AutoTrimFields = true;
            permitDALC = new PermitDALC();
            permitDALC.OpenFile(_quasaLin.DataFilePath("PERMIT"));
        }
        /// <summary>
        /// Read from the database
        /// </summary>
        /// <param name="siteJur"></param>
        /// <param name="siteNum"></param>
        /// <param name="agencyID"></param>
        public void ReadFromDB(String siteJur, String siteNum, String agencyID)
        {
            try
            {
                // Clearing first keeps results from a previous site out. tClearRec blanks any key
                // fields that are not set below.
                ClearCautions();
                rPCaution.tClearRec();
                rPCaution.Jur = siteJur;
                rPCaution.SiteNum = siteNum;
                rPCaution.AgencyID = agencyID;
                rPCaution.TextType = SC_TEXT_TYPE;
                rPCaution.Ordinal = SC_ORDINAL;

                // This positions at the first record at or after the site key. The loop checks
                // only Jur, SiteNum and AgencyID, so every record under that site and agency is
                // read whatever its TextType.
                pCautionDALC.GetGreaterOrEqual(ref rPCaution, 0); // key 0 (SiteKey)
                while ((pCautionDALC.LastStatus == BtrStatus.OK) && (rPCaution.Jur == siteJur) && (rPCaution.SiteNum == siteNum) & (rPCaution.AgencyID == agencyID))
                {
                    String serviceType = rPCaution.ServiceType;

                    // The first record per service type wins. Later ones for the same type are
                    // only logged.
                    if (!_siteCautions.ContainsKey(serviceType))
                    {
                        _siteCautions.Add(serviceType, CleanupWhiteSpace(rPCaution.Text));
                    }
                    else
                    {
                        // only have one Caution per Service Type
                        AddToLog("Only support one Caution per Service Type");
                    }
                    pCautionDALC.GetNext(ref rPCaution, 0); // key 0 (SiteKey)
                }
                /*********************************  START PERMIT PROCESSING  *********************************/
                if (GetCountOfCautions() + GetCountOfComments() == 0)  // no Cautions found
                {
                    ClearCautions();
                    rPermit.Jur = siteJur;
                    rPermit.SiteNum = siteNum;
                    // The permit is looked up by jurisdiction and site only; the agency plays no
                    // part.
                    BtrStatus nRC = permitDALC.GetEqual(ref rPermit, 0);

                    if (nRC == BtrStatus.OK)
                    {
                        // for each service type supported 
                        // check to see if a caution exists.
                        if (rPermit.Cautions.Trim().Length > 0)
                        {
                            // One permit caution text is copied to all four service types. The
                            // general key "G" never receives it.
                            _siteCautions.Add(SCST_CHAR_POLICE, CleanupWhiteSpace(rPermit.Cautions));
                            _siteCautions.Add(SCST_CHAR_DISPATCH, CleanupWhiteSpace(rPermit.Cautions));
                            _siteCautions.Add(SCST_CHAR_EMS, CleanupWhiteSpace(rPermit.Cautions));
                            _siteCautions.Add(SCST_CHAR_FIRE, CleanupWhiteSpace(rPermit.Cautions));
                        }

                        if (rPermit.Comment1.Trim().Length > 0)
                        {
                            _siteCautions.Add(SCST_CHAR_GENERAL, CleanupWhiteSpace(rPermit.Comment1));
                        }
                        // Comment2 stands alone when Comment1 is blank. Otherwise it is appended
                        // after a space: "Gate at rear" and "Dog on site" become "Gate at rear Dog
                        // on site".
                        if (rPermit.Comment1.Trim().Length == 0)
                        {
                            if (rPermit.Comment2.Trim().Length > 0)
                            {
                                _siteCautions.Add(SCST_CHAR_GENERAL, CleanupWhiteSpace(rPermit.Comment2));
                            }
                        }
                        else
                        {
                            if (rPermit.Comment2.Length > 0)  // append to comment1
                            {
                                _siteCautions[SCST_CHAR_GENERAL] = _siteCautions[SCST_CHAR_GENERAL] + " " + CleanupWhiteSpace(rPermit.Comment2);
                            }
                        }

                        // This is true only when the permit actually supplied a caution or
                        // comment.
                        bUsingPermit = GetCountOfCautions() > 0 || GetCountOfComments() > 0; // check for permit info
                    }
                }

                // This is set even when nothing was found, but it is skipped when an exception
                // reaches the handler below.
                bReadDB = true;
                /*********************************  END PERMIT PROCESSING  *********************************/
            }
            catch (Exception e)
            {
                // Errors are logged, not rethrown, so the dictionary may be left partly filled.
                AddToLog("SiteCautions.ReadFromDB Error-" + e.ToString());
            }
        }//end function ReadFromDB
        /// <summary>
        /// Get a caution based upon the ServiceType
        /// </summary>
        /// <param name="serviceType"></param>
        /// <returns></returns>
        public String GetCaution(String serviceType)
        {
            String sCaution = String.Empty;

            // An absent service type gives an empty string, not null.
            if (_siteCautions.ContainsKey(serviceType))
            {
                sCaution = _siteCautions[serviceType];
            }
            return sCaution;
        }
        /// <summary>
        /// Get the number of comments in the comments dictionary
        /// </summary>
        /// <returns></returns>
        public Int32 GetCountOfComments()
        {
            try
            {
                // The indexer throws when no "G" entry exists. The catch turns that into 0 without
                // logging it, while other failures are logged and also return 0.
                if (!String.IsNullOrEmpty(_siteCautions[SCST_CHAR_GENERAL]))
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception e)
            {
                // not adding to log existence of SCST_CHAR_GENERAL key
                if (e.HResult != (unchecked((Int32)0x80131577)))
                {
                    AddToLog("SiteCautions.GetCountOfComments Error-" + e.ToString());
                }
                return 0;
            }
        }
        /// <summary>
        /// Get the number of cautions in the caution dictionary
        /// </summary>
        /// <returns></returns>
        public Int32 GetCountOfCautions()
        {
            // Every non-empty entry except "G" counts. The permit path therefore gives at most 4,
            // while caution records can add one per distinct ServiceType value.
            Int32 iCntCautions = 0;
            try
            {
                foreach (var caution in _siteCautions)
                {
                    if (!String.IsNullOrEmpty(caution.Value) && caution.Key != SCST_CHAR_GENERAL)
                    {
                        iCntCautions++;
                    }
                }
            }
            catch (Exception e)
            {
                AddToLog("SiteCautions.GetCountOfCautions Error-" + e.ToString());
            }
            return iCntCautions;
        }
        /// <summary>
        /// Cleanup a commment from the database (ie, wipe out, trim)
        /// Broken out into a method as this will probably become more complicated
        /// than just a Trim at some point.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private String CleanupWhiteSpace(String text)
        {
            // A null text throws here, and ReadFromDB's handler catches it.
            return text.Trim();
        }
        /// <summary>
        /// Clear the Cautions from the dictionary
        /// </summary>
        private void ClearCautions()
        {
            _siteCautions.Clear();
        }

        // IDisposable
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Both files are closed and the dictionary is nulled, so calling GetCaution or the count
        /// methods after Dispose throws.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // == Start Dispose Code ==
                    if (pCautionDALC != null)
                    {
                        pCautionDALC.CloseFile();
                    }
                    rPCaution = null;
                    pCautionDALC = null;
                    if (permitDALC != null)
                    {
                        permitDALC.CloseFile();
                    }
                    rPermit = null;
                    permitDALC = null;
                    _siteCautions = null;
                    // == End Dispose Code ==
                }
                _disposed = true;
            }
        }
    }
}
