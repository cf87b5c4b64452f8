/*
 * Collects caution texts for a site, keyed by one-letter service type: P, D, E and F for cautions,
 * and G for the general comment. ReadFromDB clears the dictionary and refills it from PCAUTION
 * records for the site and agency. When that yields no non-empty text, it falls back to the site's
 * PERMIT record. GetCaution and the two count methods read only what the last ReadFromDB left
 * behind. The constructor opens both files, and Dispose closes them and sets the dictionary to
 * null, so no reading method may be called after Dispose.
 */
using System;
using System.Collections.Generic;

using Serilog;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers {
    public class SiteCautions {
        /// <summary>
        /// Maps service type to trimmed text and holds at most one entry per type, since a second
        /// record of the same type is dropped.
        /// </summary>
        Dictionary<string, string> _siteCautions;

        #region - Private Members definition ------------------------------------------
        private PCaution rPCaution;
        private PCautionDALC pCautionDALC;

        private Permit rPermit;
        private PermitDALC permitDALC;

        bool _disposed = false;
        const string SC_NO_AGENCY_ID = "";

        const string SCST_CHAR_POLICE = "P";
        const string SCST_CHAR_DISPATCH = "D";
        const string SCST_CHAR_EMS = "E";
        const string SCST_CHAR_FIRE = "F";
        const string SCST_CHAR_GENERAL = "G";

        private enum ENUM_SC_SERVICE_TYPES {
            SCST_POLICE = 0,
            SCST_DISPATCH = 1,
            SCST_EMS = 2,
            SCST_FIRE = 3,
            SCST_GENERAL = 4
        };

        const int SC_INDEX_JUR_SITE_AGENCY = 0;
        const int SC_INDEX_MODIFIED = 1;
        /// <summary>
        /// TextType "C" and an empty Ordinal complete the start key, so the search begins at the
        /// first caution record of the site and agency.
        /// </summary>
        const string SC_TEXT_TYPE = "C";
        const string SC_ORDINAL = "";
        #endregion

        QuasaLin _quasaLin;

        /// <summary>
        /// Set only on the permit path, to whether the permit record yielded any caution or
        /// comment.
        /// </summary>
        bool bUsingPermit = false;

        /// <summary>
        /// Both files are opened once here and reused by every ReadFromDB call until Dispose.
        /// </summary>
        public SiteCautions (QuasaLin quasalin) {
            _quasaLin = quasalin;
            #region - Private Members Initialization ------------------------------------------
            _siteCautions = new Dictionary<string, string> ();

            rPCaution = new PCaution {
                AutoTrimFields = true
            };
            pCautionDALC = new PCautionDALC ();
            pCautionDALC.OpenFile (_quasaLin.DataFilePath ("PCAUTION"), BtrFileMode.READ_WRITE, -1, true, " ", " ");

            rPermit = new Permit {
                AutoTrimFields = true
            };
            permitDALC = new PermitDALC ();
            permitDALC.OpenFile (_quasaLin.DataFilePath ("PERMIT"), BtrFileMode.READ_WRITE, -1, true, " ", " ");
            #endregion
        }
        public void ReadFromDB (string siteJur, string siteNum, string agencyID) {
            try {
                ClearCautions ();
                rPCaution.tClearRec ();
                rPCaution.Jur = siteJur;
                rPCaution.SiteNum = siteNum;
                rPCaution.AgencyID = agencyID;
                rPCaution.TextType = SC_TEXT_TYPE;
                rPCaution.Ordinal = SC_ORDINAL;
                // The loop below stops only when jurisdiction, site number or agency changes. Any
                // later records for the same site and agency are therefore read whatever their
                // TextType.
                pCautionDALC.GetGreaterOrEqual (ref rPCaution, 0);
                while ((pCautionDALC.LastStatus == BtrStatus.Success) &&
                       ((rPCaution.Jur == siteJur) && (rPCaution.SiteNum == siteNum) && (rPCaution.AgencyID == agencyID))) {
                    // Check for duplicate Caution texts
                    string serviceType = rPCaution.ServiceType;
                    // The first record for a service type is kept. Later ones are logged as a
                    // warning and ignored.
                    if (!_siteCautions.ContainsKey (serviceType)) {
                        _siteCautions.Add (serviceType, CleanupWhiteSpace (rPCaution.Text));
                    } else {
                        AddToLog ("Only support one Caution per Service Type");
                    }
                    pCautionDALC.GetNext (ref rPCaution, 0);
                }
                // If no cautions or comments were found, go to the permit file
                if ((GetCountOfCautions () + GetCountOfComments ()) == 0) {
                    rPermit.Jur = siteJur;
                    rPermit.SiteNum = siteNum;
                    if (permitDALC.GetEqual (ref rPermit) == BtrStatus.Success) {
                        if (rPermit.Cautions.Trim ().Length > 0) {
                            // One permit caution text is copied under all four service types P, D,
                            // E and F.
                            _siteCautions.Add (SCST_CHAR_POLICE, CleanupWhiteSpace (rPermit.Cautions));
                            _siteCautions.Add (SCST_CHAR_DISPATCH, CleanupWhiteSpace (rPermit.Cautions));
                            _siteCautions.Add (SCST_CHAR_EMS, CleanupWhiteSpace (rPermit.Cautions));
                            _siteCautions.Add (SCST_CHAR_FIRE, CleanupWhiteSpace (rPermit.Cautions));
                        }
                        // The general entry becomes Comment1, or Comment2 alone when Comment1 is
                        // blank, or the two joined by one space. For example, "Dog on site" and
                        // "Gate code at office" give "Dog on site Gate code at office".
                        if (rPermit.Comment1.Trim ().Length > 0) {
                            _siteCautions.Add (SCST_CHAR_GENERAL, CleanupWhiteSpace (rPermit.Comment1));
                        }
                        if (rPermit.Comment1.Trim ().Length == 0) {
                            if (rPermit.Comment2.Trim ().Length > 0) {
                                _siteCautions.Add (SCST_CHAR_GENERAL, CleanupWhiteSpace (rPermit.Comment2));
                            }
                        } else {
                            if (rPermit.Comment2.Length > 0) {
                                _siteCautions[SCST_CHAR_GENERAL] = _siteCautions[SCST_CHAR_GENERAL] + " " + CleanupWhiteSpace (rPermit.Comment2);
                            }
                        }
                        bUsingPermit = ((GetCountOfCautions () > 0) || (GetCountOfComments () > 0));
                    }
                }
            } catch (Exception exception) {
                // Any error is logged as a warning and not rethrown, so the dictionary keeps
                // whatever was added before the failure.
                AddToLog ($"SiteCautions.ReadFromDB Error-{exception.ToString ()}");
            }
        }
        /// <summary>
        /// Returns an empty string when no entry exists for the given service type.
        /// </summary>
        public string GetCaution (string serviceType) {
            string caution = string.Empty;
            if (_siteCautions.ContainsKey (serviceType)) {
                caution = _siteCautions[serviceType];
            }
            return caution;
        }
        /// <summary>
        /// Returns 1 only when a non-empty G entry exists. A missing G key throws inside the try,
        /// and that case returns 0.
        /// </summary>
        public int GetCountOfComments () {
            try {
                if (!string.IsNullOrEmpty (_siteCautions[SCST_CHAR_GENERAL])) {
                    return 1;
                } else {
                    return 0;
                }
            } catch (Exception exception) {
                // Both branches return 0. Only exceptions other than the missing key are logged.
                if (exception.HResult != -2146232969) {
                    // System.Collections.Generic.KeyNotFoundException: The given key was not present in the dictionary.
                    AddToLog ("SiteCautions.GetCountOfComments Error-" + exception.ToString ());
                    return 0;
                } else {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Counts non-empty entries under every key except G. A permit fallback therefore gives at
        /// most 4.
        /// </summary>
        public int GetCountOfCautions () {
            int cautions = 0;
            try {
                foreach (KeyValuePair<string, string> item in _siteCautions) {
                    if (!string.IsNullOrEmpty (item.Value) && item.Key != SCST_CHAR_GENERAL) {
                        cautions++;
                    }
                }
            } catch (Exception exception) {
                AddToLog ("SiteCautions.GetCountOfCautions Error-" + exception.ToString ());
            }
            return cautions;
        }

        /// <summary>
        /// Written through Serilog's static logger at Warning level.
        /// </summary>
        private void AddToLog (string v) {
            Log.Warning (v);
        }
        /// <summary>
        /// Only leading and trailing whitespace is removed; inner spacing is kept. A null text
        /// throws, and the caller's try block catches it.
        /// </summary>
        private string CleanupWhiteSpace (string text) {
            return text.Trim ();
        }
        private void ClearCautions () {
            _siteCautions.Clear ();
        }

        #region IDisposable Support
        public void Dispose () {
            Dispose (true);
            GC.SuppressFinalize (this);
        }
        /// <summary>
        /// Closes both files and drops the records and dictionary. The _disposed flag makes
        /// repeated calls do nothing.
        /// </summary>
        protected internal void Dispose (bool disposing) {
            if (!_disposed) {
                if (disposing) {
                    if (pCautionDALC != null) {
                        pCautionDALC.CloseFile ();
                    }
                    rPCaution = null;
                    pCautionDALC = null;

                    if (permitDALC != null) {
                        permitDALC.CloseFile ();
                    }
                    rPermit = null;
                    permitDALC = null;

                    _siteCautions = null;
                }
                _disposed = true;
            }
        }
        #endregion

    }
}
