/*
 * Loads cross-agency region definitions from the XAREGDEF table into a dictionary sorted by region
 * code, filtered by an ID or description prefix and optionally by active status. GetTableList
 * decides a match for each record the data access layer returns, and AddItem trims the fields and
 * wraps them in a CrossRegionCodes entry.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.DataAccess;

namespace QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON
{
    public class XAgencyRegionDefinitions
    {

        private QuasaLin _quasaLin;
      
        public XAgencyRegionDefinitions(QuasaLin quasaLin)
        {
            _quasaLin = quasaLin;
        }

        /// <summary>
        /// Returns null when matchID is null; otherwise it returns a dictionary that may be empty.
        /// An empty matchID keeps every record. With matchCode true, the leading characters of
        /// XARegionID are compared ignoring case. With it false, the upper-cased description is
        /// compared case-sensitively, so NO matches a description North while no matches nothing.
        /// Records shorter than matchID never match.
        /// </summary>
        public SortedDictionary<string, CrossRegionCodes> GetTableList(string matchID, Boolean matchCode, Boolean activeOnly)
        {
            SortedDictionary<string, CrossRegionCodes> result = null;
            const int noError = 0;
            int oper = noError;
            XARegDef record = new XARegDef();

            record.tClearRec();
            switch (oper)
            {
                case noError:
                    using (XARegDefDALC topcc = new XARegDefDALC(_quasaLin.FullDB("XAREGDEF", true, false, ""), " ", true))
                    {
                        if (matchID != null)
                        {
                            // The key record passes matchID to GetList, but the loop below still
                            // tests every returned record itself.
                            record.XARegionID = matchID;
                            Boolean match = false;
                            result = new SortedDictionary<string, CrossRegionCodes>();
                            foreach (XARegDef rec in topcc.GetList(record, -1))
                            {
                                match = false;
                                if (matchID != string.Empty)
                                {
                                    if (matchCode)
                                    {
                                        // Compares the region ID prefix ignoring case. A stored
                                        // value shorter than matchID does not match.
                                        if (rec.XARegionID.Length >= matchID.Length && string.Compare(rec.XARegionID.Substring(0, matchID.Length), matchID, true) == 0) match = true;
                                    }
                                    else
                                    {
                                        if (rec.XARegionDesc.ToUpper().Length >= matchID.Length && string.Compare(rec.XARegionDesc.ToUpper().Substring(0, matchID.Length), matchID) == 0) match = true;
                                    }
                                }
                                else
                                {
                                    match = true;
                                }
                                // When activeOnly is set, records whose untrimmed ActiveAI is not
                                // exactly A are dropped. The single & evaluates both sides but
                                // gives the same result as &&.
                                if ((match) && ((!CheckActive(rec.ActiveAI)) & (activeOnly))) match = false;
                                // A repeated trimmed region ID makes SortedDictionary.Add throw
                                // ArgumentException, which leaves this method uncaught.
                                if (match) AddItem(rec, ref result);

                            }
                        }

                        topcc.Dispose();
                    }
                    break;

            }

            return result;
        }

        /// <summary>
        /// Exact, case-sensitive test for A; a padded value such as "A " returns false.
        /// </summary>
        private Boolean CheckActive(string status)
        {
            if (status == "A") return true;
            return false;
        }

        private void AddItem(XARegDef record, ref SortedDictionary<string, CrossRegionCodes> dictionary)
        {

            if (record == null) return;
            string crossCode = string.Empty;
            string descending = string.Empty;
            string originating = string.Empty;
            Boolean active = true;
            if (!string.IsNullOrEmpty(record.XARegionDesc.Trim()))
            {
                if (record.ActiveAI.Trim() == "I")
                {
                    descending = record.XARegionDesc.Trim() + "  *Inactive";
                }
                else descending = record.XARegionDesc.Trim();
            }

            if (!string.IsNullOrEmpty(record.XARegionID.Trim()))
            {
                crossCode = record.XARegionID.Trim();
            }

            if (!string.IsNullOrEmpty(record.OrigDefID.Trim()))
            {
                originating = record.OrigDefID.Trim();
            }

            if (!string.IsNullOrEmpty(record.ActiveAI.Trim()))
            {
                if (record.ActiveAI.Trim() == "A")
                {
                    active = true;
                }
                else
                {
                    active = false;
                }
            }


            dictionary.Add(crossCode, new CrossRegionCodes(crossCode, descending, originating, active));

        }

    }

    /// <summary>
    /// Holds one region's code, description, hub server ID and active flag; the three-argument
    /// constructor leaves the entry active.
    /// </summary>
    public class CrossRegionCodes

    {

        private string _regionCode = string.Empty;
        private string _regionDesc = string.Empty;
        private string _hubServerID = string.Empty;
        private Boolean _active = true;

        public CrossRegionCodes(string regionCode, string regionDesc, string hubServerID)
        {
            _regionCode = regionCode;
            _regionDesc = regionDesc;
            _hubServerID = hubServerID;
        }

        public CrossRegionCodes(string regionCode, string regionDesc, string hubServerID, Boolean active)
        {
            _regionCode = regionCode;
            _regionDesc = regionDesc;
            _hubServerID = hubServerID;
            _active = active;
        }

        public string RegionCode
        {
            get { return _regionCode; }
            set { _regionCode = value; }
        }

        public string RegionDesc
        {
            get { return _regionDesc; }
            set { _regionDesc = value; }
        }

        public string HubServerID
        {
            get { return _hubServerID; }
            set { _hubServerID = value; }
        }

        public Boolean Active
        {
            get { return _active; }
            set { _active = value; }
        }
    }
}
