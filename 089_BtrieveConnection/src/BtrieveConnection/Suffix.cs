/*
 * Builds the Suffixes string from the agency's "SS" entries in the MPSCodes lookup table, mapping
 * each code to a standard street abbreviation where one can be found. MpsExePath builds the
 * QuasaLin that LookupDataManager uses and that supplies the department agency. LoadSuffixes then
 * reads the table, checks each entry's record, and matches the entry's code or description against
 * the fixed StdSuffixes table. Results and errors are appended to PathLog.txt only when that file
 * exists in the application base directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using DranoRo;
using ZalveroRecordObjectsMps;

namespace BtrieveConnection
{
    /// <summary>
    /// Builds the Suffixes string that pairs standard abbreviations with the agency's "SS" lookup
    /// codes. Set MpsExePath before LoadSuffixes so that _quasaLin exists.
    /// </summary>
    class Suffix : IDisposable
    {
        #region Private Members

        /// <summary>
        /// Replaced on every MpsExePath set and cleared only by an explicit Dispose.
        /// </summary>
        QuasaLin _quasaLin;

        private bool _isDisposed = false;
        private string mpsExePath = string.Empty;

        string stdSuffixes = string.Empty;
        string suffixes = string.Empty;

        #endregion

        #region Constructors

        public Suffix()
        {
        }

        ~Suffix()
        {
            // A finalizer call passes false, so _quasaLin is left untouched.
            Dispose(false);
        }

        #endregion

        #region Public Methods

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                RemoveObjects(disposing);
                _isDisposed = true;
            }

        }

        #endregion

        #region Create/Remove Objects

        private void CreateObjects()
        {
        }

        public void RemoveObjects()
        {
        }

        private void RemoveObjects(bool disposing)
        {
            // Only Dispose(true) clears _quasaLin; the public RemoveObjects overload does nothing.
            if (disposing)
                if (this._quasaLin != null)
                    this._quasaLin = null;
        }

        #endregion

        #region Public Properties

        public string MpsExePath
        {
            get { return this.mpsExePath; }
            set
            {
                mpsExePath = value.Trim();

                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt"))
                {
                    using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt", true))
                    {
                        sw.WriteLine(DateTime.Now.ToString() + " - INFO [BtrieveConnection][MpsExePath] : Set QuasaLin - MpsExePath = " + mpsExePath);
                    }
                }
                // Unlike Settings, this setter builds no DBHelper; each set replaces the previous
                // QuasaLin.
                _quasaLin = new QuasaLin(mpsExePath, true);
            }
        }

        /// <summary>
        /// LoadSuffixes overwrites this on every call, so a value set here does not survive a load.
        /// </summary>
        public string StdSuffixes
        {
            get { return this.stdSuffixes; }
            set { this.stdSuffixes = value; }
        }

        /// <summary>
        /// Starts empty. LoadSuffixes resets it to "|" only when the lookup table has entries, so
        /// an empty table, or a lookup that throws before the loop, leaves the previous value. A
        /// failure partway through the loop leaves a partial string.
        /// </summary>
        public string Suffixes
        {
            get { return this.suffixes; }
            set { this.suffixes = value; }
        }

        #endregion

        #region Public Methods

        public void LoadSuffixes()
        {
            int pos1 = 0;
            int pos2 = 0;

            // Each group lists one or more full words between bars, then "=" and the standard
            // abbreviation, as in |AVENUE|AVE|=AV|, and groups are separated by a space or a bar.
            // The code below searches for |WORD| to find a group and for =ABBR| to recognise an
            // abbreviation.
            stdSuffixes = "|ALLEY|=ALY| |ANNEX|=ANX| |APARTMENT|=APT||ARCADE|=ARC| |AVENUE|AVE|=AV| |BLOCK|=BLK||" +
                "BOADWALK|=BDWK| |BOULEVARD|=BLVD| |BUILDING|=BLDG||CAUSEWAY|=CSWY| |CENTER|=CTR| |CIRCLE|=CIR| |" +
                "CONCOURSE|=CONC| |COURT|=CT| |CROSSING|=CRSG||DEPOT|=DEP| |DISTRICT|=DIST| |DRIVE|=DR||ESPLANADE|=ESPLND| |ESTATE|=EST| |" +
                "EXTENSION|=EXT||FREEWAY|=FRWY| |HIEGHTS|=HTS| |HIGHWAY|=HWY| |HOUSE|=HSE||ISLAND|=ISL| |JUNCTION|=JCTN| |LAKE|=LK| |LANDING|=LNDG||" +
                "LANE|=LN| |LOOP|=LP| |MANOR|=MNR| |MARKET|=MKT||NECK|=NK| |PARK|=PK| |PARKWAY|=PKWY| |PASS|=PS||" +
                "PATH|=PA| |PIER|=PR| |PIKE|=PKE| |PLACE|=PL||PLAZA|=PLZ| |POINT|=PT| |POND|=PD| |PROMENADE|=PROM||" +
                "REAR|=RR| |RIDGE|=RDG| |ROAD|=RD| |ROADWAY|=RDWY||ROUTE|=RT| |SQUARE|=SQ| |STATION|=STA| |STREET|=ST||" +
                "TERMINAL|=TERM| |TERRACE|=TERR||THRUWAY|THROUGHWAY|=THRWY| |TRAIL|=TRL||TURNPIKE|=TRNPK| |WALK|=WK| |WAREHOUSE|=WHSE| |WAY|=WY||WHARF|=WHF| |YARD|=YD|";            

            string useSuff = string.Empty;

            LookupDataManager _lookupDataManager = new LookupDataManager(_quasaLin);
            Dictionary<string, string> lookupTable = null;
            Mpscodes item = null;

            try
            {
                lookupTable = _lookupDataManager.GetLookupTable(LookupTableType.MPSCodes, "SS", _quasaLin.GetDepartmentAgency());

                if (lookupTable != null && lookupTable.Count > 0)
                {
                    suffixes = "|";

                    foreach (KeyValuePair<string, string> kpSuff in lookupTable)
                    {
                        item = (Mpscodes)_lookupDataManager.GetLookupRecord(LookupTableType.MPSCodes, "SS", kpSuff.Key, _quasaLin.GetDepartmentAgency());

                        // Records missing from the lookup, or whose AorI is "I", add nothing to
                        // the result.
                        if (item != null && item.AorI != "I")
                        {
                            useSuff = string.Empty;

                            // A code that already appears as a standard abbreviation, such as ST
                            // matching =ST|, needs no mapping and is appended alone as =ST|.
                            if (stdSuffixes.IndexOf("=" + kpSuff.Key.TrimEnd() + "|") == -1)
                            {
                                // Tries the description first and then the code, both with
                                // trailing spaces trimmed; the first match in the table wins.
                                pos1 = stdSuffixes.IndexOf("|" + kpSuff.Value.TrimEnd() + "|");
                                if (pos1 == -1)
                                    pos1 = stdSuffixes.IndexOf("|" + kpSuff.Key.TrimEnd() + "|");

                                if (pos1 > -1)
                                {
                                    // From the matched word, the next "=" marks where the
                                    // abbreviation starts and the next bar ends it. For code AVN
                                    // with description AVENUE, the search finds |AVENUE|, the
                                    // following "=" leads to AV, and useSuff becomes AV.
                                    pos1 = stdSuffixes.IndexOf("=", pos1) + 1;
                                    pos2 = stdSuffixes.IndexOf("|", pos1) - pos1;
                                    useSuff = stdSuffixes.Substring(pos1, pos2);
                                }
                            }

                            if (useSuff.Length > 0)
                            {
                                suffixes = suffixes + useSuff + "|";
                            }

                            // Each kept entry adds ABBR|=CODE| or just =CODE|, so after AVN and ST
                            // the string is |AV|=AVN|=ST|.
                            suffixes = suffixes + "=" + kpSuff.Key.TrimEnd() + "|";

                            // Logs the growing string after each kept entry, not once at the end.
                            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt"))
                            {
                                using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt", true))
                                {
                                    sw.WriteLine(DateTime.Now.ToString() + " - INFO [BtrieveConnection][LoadSuffixes] : Suffixes = " + suffixes);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex1)
            {
                // Errors are logged and swallowed, so the caller gets no signal other than
                // whatever Suffixes holds at that point.
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt"))
                {
                    using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt", true))
                    {
                        sw.WriteLine(DateTime.Now.ToString() + " - ERROR [BtrieveConnection][LoadSuffixes] : " + ex1.ToString());
                    }
                }
            }
            finally
            {
                // The lookup manager is disposed even when the lookup throws.
                if (_lookupDataManager != null)
                    _lookupDataManager.Dispose();
                if (lookupTable != null)
                    lookupTable = null;

                if (item != null)
                    item.Dispose();
            }
        }

        #endregion
    }
}
