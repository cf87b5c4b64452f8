/*
 * Loads cross-agency ID definitions from the XAIDDEF table into a dictionary sorted by agency
 * code, filtered by an ID or description prefix, by active status and by hub status. GetTableList
 * decides a match for each record the data access layer returns, then passes each survivor to
 * AddItem, which trims the fields and wraps them in a CrossAgencyCodes entry. A record counts as a
 * hub when its XAID and OrigSwitchID are equal after trimming. OpenLocalCopy separately scans a
 * local text file for the first line that starts with a given pattern.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.DataAccess;

namespace QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON
{

    public class XAgencyIDDefinitions
    {

        private QuasaLin _quasaLin;
      
        public XAgencyIDDefinitions(QuasaLin quasaLin)
        {
            _quasaLin = quasaLin;
        }

        /// <summary>
        /// Returns null when matchID is null; otherwise it returns a new dictionary, possibly
        /// empty. An empty matchID matches every record. Otherwise matchCode selects a
        /// case-insensitive prefix test on XAID or a test on the upper-cased description. In the
        /// description case the comparison itself is case-sensitive, so matchID must already be
        /// upper case: AB matches a description Abcd Unit, but ab does not.
        /// </summary>
        public SortedDictionary<string, CrossAgencyCodes> GetTableList(string matchID, Boolean matchCode, Boolean activeOnly, Boolean includeHubs, Boolean hubOnly)
        {
            SortedDictionary<string, CrossAgencyCodes> result = null;
            const int noError = 0;
            int oper = noError;
            XAIDDef record = new XAIDDef();

            record.tClearRec();
            switch (oper)
            {
                case noError:
                    using (XAIDDefDALC topcc = new XAIDDefDALC(_quasaLin.FullDB("XAIDDEF", true, false, ""), " ", true))
                    {
                        if (matchID != null)
                        {
                            record.XAID = matchID;
                            Boolean match = false;
                            result = new SortedDictionary<string, CrossAgencyCodes>();
                            foreach (XAIDDef rec in topcc.GetList(record, -1))
                            {
                                match = false;
                                if (matchID != string.Empty)
                                {
                                    if (matchCode)
                                    {
                                        // Compares the ID prefix ignoring case. A stored value
                                        // shorter than matchID does not match.
                                        if (rec.XAID.Length >= matchID.Length && string.Compare(rec.XAID.Substring(0, matchID.Length), matchID, true) == 0) match = true;
                                    }
                                    else
                                    {
                                        if (rec.XAIDDesc.Length >= matchID.Length && string.Compare(rec.XAIDDesc.ToUpper().Substring(0, matchID.Length), matchID) == 0) match = true;
                                    }
                                }
                                else
                                {
                                    match = true;
                                }
                                // With activeOnly set, any record whose ActiveAI is not exactly A
                                // is dropped. CheckActive compares the untrimmed value, so A with
                                // a trailing space fails it.
                                if ((match) && (!CheckActive(rec.ActiveAI)) && (activeOnly)) match = false;
                                // If includeHubs is false, hubs are dropped and hubOnly is
                                // ignored. If includeHubs and hubOnly are both true, only hubs are
                                // kept. If includeHubs is true and hubOnly false, every match is
                                // kept. Example: includeHubs false with hubOnly true returns
                                // non-hub records only.
                                if (match && (!includeHubs))
                                {
                                    if (CheckHub(rec.XAID, rec.OrigSwitchID)) match = false;
                                }
                                else if (match && (hubOnly))
                                {
                                    if (!CheckHub(rec.XAID, rec.OrigSwitchID)) match = false;

                                }
                                // A second record with the same trimmed XAID makes
                                // SortedDictionary.Add throw ArgumentException, which leaves
                                // GetTableList because this method catches nothing.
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
        /// Exact, case-sensitive comparison with A; null or padded values return false.
        /// </summary>
        private Boolean CheckActive(string status)
        {
            if (status == "A") return true;
            return false;
        }

        /// <summary>
        /// Compares after trimming with a case-sensitive comparison, so " X1" and "X1 " count as a
        /// hub. A null in either argument throws from Trim.
        /// </summary>
        private Boolean CheckHub(string xaid, string origswitchID)
        {
            if (string.Compare(xaid.Trim(), origswitchID.Trim()) == 0) return true;
            return false;
        }

        /// <summary>
        /// Builds one entry keyed by the trimmed XAID, with OrigSwitchID as HubServerID and the
        /// third-party flag as NwAgency. The description gets " *Inactive" appended when the
        /// trimmed ActiveAI is I. Active stays true when ActiveAI is blank and becomes false for
        /// any non-blank value other than A. Blank text fields become empty strings.
        /// </summary>
        private void AddItem(XAIDDef record, ref SortedDictionary<string, CrossAgencyCodes> dictionary)
        {

            if (record == null) return;
            string crossCode = string.Empty;
            string descending = string.Empty;
            string originating = string.Empty;
            Boolean active = true;
            Boolean thirdpartyxayn = false;
            if (!string.IsNullOrEmpty(record.XAIDDesc.Trim()))
            {
                if (record.ActiveAI.Trim() == "I")
                {
                    descending = record.XAIDDesc.Trim() + " *Inactive";
                }
                else descending = record.XAIDDesc.Trim();
            }

            if (!string.IsNullOrEmpty(record.XAID.Trim()))
            {
                crossCode = record.XAID.Trim();
            }

            if (!string.IsNullOrEmpty(record.OrigSwitchID.Trim()))
            {
                originating = record.OrigSwitchID.Trim();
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

            // The third-party flag is read only when ActiveAI is non-blank; with a blank ActiveAI
            // it stays false whatever ThirdPartyXAYN holds.
            if (!string.IsNullOrEmpty(record.ActiveAI.Trim()))
            {
                if (record.ThirdPartyXAYN.Trim() == "Y")
                {
                    thirdpartyxayn = true;
                }
                else
                {
                    thirdpartyxayn = false;
                }
            }


            dictionary.Add(crossCode, new CrossAgencyCodes(crossCode, descending, originating, active, thirdpartyxayn));

        }

        /// <summary>
        /// Reads the file line by line and copies into value the first line whose opening
        /// characters equal matchPattern, using a case-sensitive comparison. value is left
        /// unchanged when no line matches or the file is empty, and an empty pattern matches the
        /// first line.
        /// </summary>
        private void OpenLocalCopy(string matchPattern, ref string value)
        {
            string line = string.Empty;

            StreamReader file = new StreamReader(_quasaLin.Disk(16) + "LOCALXAID.ZUR");
            while ((line = file.ReadLine()) != null)
            {
                if (string.Compare(matchPattern, 0, line, 0, matchPattern.Length) == 0)
                {
                    value = line;
                    break;
                }
            }



        }



    }

    /// <summary>
    /// Holds one agency's code, description, hub server ID and its active and NwAgency flags; the
    /// three-argument constructor leaves the entry active with NwAgency false.
    /// </summary>
    public class CrossAgencyCodes

    {
        private Boolean _nwAgency = false;
        private string _agencyCode = string.Empty;
        private string _agencyDesc = string.Empty;
        private string _hubServerID = string.Empty;
        private Boolean _active = true;

        public CrossAgencyCodes(string agencyCode, string agencyDesc, string hubServerID)
        {
            _agencyCode = agencyCode;
            _agencyDesc = agencyDesc;
            _hubServerID = hubServerID;
        }

        public CrossAgencyCodes(string agencyCode, string agencyDesc, string hubServerID, Boolean active, Boolean nwAgency)
        {
            _agencyCode = agencyCode;
            _agencyDesc = agencyDesc;
            _hubServerID = hubServerID;
            _nwAgency = nwAgency;
            _active = active;
        }

        public string AgencyCode
        {
            get { return _agencyCode; }
            set { _agencyCode = value; }
        }

        public string AgencyDesc
        {
            get { return _agencyDesc; }
            set { _agencyDesc = value; }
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


        public Boolean NwAgency
        {
            get { return _nwAgency; }
            set { _nwAgency = value; }
        }
    }


}
