/*
 * Searches four read-only name files for people who carry officer-safety markers, either at an
 * entered address or among given SSNs. It gathers one ZalveroHazardData per SSN into a dictionary
 * and returns it with a heading. Callers set the Txt address fields and call CreateList, or pass
 * an SSN map to AddPersonHazardsToList. Each search walks NMS or NMSADDR in key order, then scans
 * that person's NMS1 and NMSCAUTN rows by SSN to set letter flags. Record buffers, file cursors,
 * the result dictionary and the title live on the instance, so results build up across calls until
 * disposal.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using static System.String;

namespace QuaveVik.Zalvero.Mps.Interfaces.Business.Helpers
{
    /// <summary>
    /// Finds people with officer-safety markers at an entered street address, mailing address or
    /// SSN list. It searches the NMS, NMS1, NMSADDR and NMSCAUTN files and collects one
    /// ZalveroHazardData per SSN. Every method shares one record buffer per file, so calls on one
    /// instance must not overlap.
    /// </summary>
    public class HazardCheck:System.IDisposable {
        #region Class Level Declarations

        /// <summary>
        /// Results keyed by SSN. Every search adds a person only when the SSN is not yet present,
        /// so the first search to find someone decides that row. Nothing here clears the dictionary
        /// between calls.
        /// </summary>
        private Dictionary<string, ZalveroHazardData> hazardList;
        /// <summary>
        /// Shared NMS record buffer. Each search clears it and fills key fields, and the handler
        /// then reads into it, so after any call it holds the last record read.
        /// </summary>
        private Nms rNMS;
        /// <summary>
        /// NMS file handler, opened read-only in the constructor and closed in Dispose. In
        /// GetTheList, GetNext continues from its current cursor position.
        /// </summary>
        private NmsDALC clsNMSbtr;
        /// <summary>
        /// NMS1 buffer. For each person it is scanned from the first row at or after the SSN until
        /// the SSN changes.
        /// </summary>
        private Nms1 rNMS1;
        private Nms1DALC clsNMS1btr;
        /// <summary>
        /// NMSADDR buffer. Both mail-address searches reuse it with different keys (3 and 4), and
        /// each resets it first.
        /// </summary>
        private NmsAddr rNMSAddr;
        private NmsAddrDALC clsNMSADDRBTR;
        /// <summary>
        /// NMSCAUTN buffer, used only by GetNMSCautions.
        /// </summary>
        private NmsCautn rNMSCaution;
        private NmsCautnDALC clsNMSCautionBtr;
        /// <summary>
        /// Turns NMSCAUTN caution codes into descriptions. It is built from the same QuasaLin
        /// passed to the constructor.
        /// </summary>
        private LookupDataManager _lookUpDataManager;
        /// <summary>
        /// Set once Dispose(bool) has run; after that, further Dispose calls do nothing.
        /// </summary>
        private bool _disposed;
        private QuasaLin _quasaLin;

        /// <summary>
        /// It is tested with Contains, so any case status that is a substring of this text
        /// qualifies, such as OPEN or PENDING.
        /// </summary>
        private const string warrantStatus = "OPENPENDING"; //The warrantStatus string needs to match what the CAD has for possible warrant statuses
        /// <summary>
        /// Also part of the stop test in every NMS and NMSADDR scan. CreateList sets it to empty
        /// for its second pass, and that change stays for later calls.
        /// </summary>
        public string TxtJur = string.Empty; //aka ori, hazosi, hazmun
        public string TxtStreetName = string.Empty; //aka hazstnam
        public string TxtStreetSuf = string.Empty; //aka hazsuff
        /// <summary>
        /// Left empty, it matches every street number on the street; the rows then show each
        /// person's number instead of only the apartment.
        /// </summary>
        public string TxtStreetNum = string.Empty; //aka hazstnum
        public string TxtStreetPreDir = string.Empty; //aka hazprddir
        public string TxtStreetPostDir = string.Empty; //aka hazpostdir
        /// <summary>
        /// Empty matches any apartment. Otherwise the record's apartment must equal it: exactly in
        /// GetTheList, ignoring case in GetTheMailAddressList.
        /// </summary>
        public string TxtStreetAptNumber = string.Empty; //aka haz apt num
        /// <summary>
        /// When non-empty, it drives the address-line search and appears in the heading.
        /// </summary>
        public string TxtMailAddrLine1 = string.Empty;
        /// <summary>
        /// Empty matches any second line in the address-line search.
        /// </summary>
        public string TxtMailAddrLine2 = string.Empty;

        /// <summary>
        /// Heading returned with the results. Only CreateList sets it, so AddPersonHazardsToList
        /// returns whatever the last CreateList left, or empty.
        /// </summary>
        private string listTitle = string.Empty;

        #endregion Class Level Declarations

        #region Construction & Destruction
        /// <summary>
        /// Opens NMS, NMS1, NMSADDR and NMSCAUTN read-only, using paths supplied by quasalin, and
        /// prepares a trimmed record buffer for each. If any OpenFile call throws, the opens after
        /// it do not run and no object is returned.
        /// </summary>
        public HazardCheck(QuasaLin quasalin)
        {
            _quasaLin = quasalin;
            _lookUpDataManager = new LookupDataManager(_quasaLin);

            rNMS = new Nms();
            // Trimming matters because the scans compare fields to the Txt values with ==, which
            // would not match padded values.
            rNMS.AutoTrimFields = true;        //Automatically Trim all trailing spaces from fields
            clsNMSbtr = new NmsDALC();
            clsNMSbtr.OpenFile(_quasaLin.DataFilePath("NMS"), BtrFileMode.ReadOnly, -1, true, " ", " "); //-1 indicates to use the default isamfile

            rNMS1 = new Nms1();
            rNMS1.AutoTrimFields = true;        //Automatically Trim all trailing spaces from fields
            clsNMS1btr = new Nms1DALC();
            clsNMS1btr.OpenFile(_quasaLin.DataFilePath("NMS1"), BtrFileMode.ReadOnly, -1, true, " ", " "); //-1 indicates to use the default isamfile

            rNMSAddr = new NmsAddr();
            rNMSAddr.AutoTrimFields = true;        //Automatically Trim all trailing spaces from fields
            clsNMSADDRBTR = new NmsAddrDALC();
            clsNMSADDRBTR.OpenFile(_quasaLin.DataFilePath("NMSADDR"), BtrFileMode.ReadOnly, -1, true, " ", " "); //-1 indicates to use the default isamfile

            rNMSCaution = new NmsCautn();
            rNMSCaution.AutoTrimFields = true;        //Automatically Trim all trailing spaces from fields
            clsNMSCautionBtr = new NmsCautnDALC();
            clsNMSCautionBtr.OpenFile(_quasaLin.DataFilePath("NMSCAUTN"), BtrFileMode.ReadOnly, -1, true, " ", " "); //-1 indicates to use the default isamfile

            hazardList = new Dictionary<string, ZalveroHazardData>();

            TxtStreetAptNumber = "";
        }

        /// <summary>
        /// Looks up each SSN key of personSSNList in NMS and adds the flagged people. Each map
        /// value becomes that result's AlternateListTitle. A listLimit of 0 means no limit. A null
        /// map throws here, because Count is read before any null check.
        /// </summary>
        public (string, Dictionary<string, ZalveroHazardData>) AddPersonHazardsToList(Dictionary<string, string> personSSNList, int listLimit = 0)
        {
            if (personSSNList.Count > 0)
            {
                GetThePersonCautionList(listLimit, personSSNList);
            }
            return (listTitle, hazardList);
        }

        /// <summary>
        /// Builds the heading, then searches in two passes: first within TxtJur, then, if the limit
        /// is not reached or listLimit is 0, again with TxtJur emptied. bSearchMailAddrOnly runs
        /// only the NMSADDR searches. Otherwise NMS is searched, and bIncludeMailAddr adds the
        /// NMSADDR searches while room remains. Example: with listLimit 5 and 2 found in the first
        /// pass, the second pass can add up to 3 more, and anyone found twice is kept once.
        /// </summary>
        public (string, Dictionary<string, ZalveroHazardData>) CreateList(int listLimit = 0, bool bIncludeMailAddr = false, bool bSearchMailAddrOnly = false)
        {
            //some setup of headings
            if (TxtStreetName != "" && TxtMailAddrLine1 != "")
            {
                listTitle = "Hazards At " + StringHelper.GetFullAddressString(TxtStreetNum, TxtStreetPreDir, TxtStreetName, TxtStreetSuf, TxtStreetPostDir, TxtStreetAptNumber) + " & " + TxtMailAddrLine1;
            }
            else if (TxtMailAddrLine1 != "")
            {
                listTitle = "Hazards At " + TxtMailAddrLine1;
            }
            else
            {
                listTitle = "Hazards At " + StringHelper.GetFullAddressString(TxtStreetNum, TxtStreetPreDir, TxtStreetName, TxtStreetSuf, TxtStreetPostDir, TxtStreetAptNumber);
            }

            if (bSearchMailAddrOnly)
            {
                GetTheMailAddressList(listLimit);
                GetTheMailAddressLineList(listLimit);
            }
            else
            {
                GetTheList(listLimit, bIncludeMailAddr);
                // Each search stops only when Count equals the limit exactly. Without this guard,
                // a search that starts at the limit would add one more and then never see the
                // count equal it again.
                if ((listLimit == 0 || hazardList.Count < listLimit))
                {
                    if (bIncludeMailAddr)
                    {
                        GetTheMailAddressList(listLimit);
                        GetTheMailAddressLineList(listLimit);
                    }
                }

            }

            // Runs the same searches again only when the first pass left room. Every scan stops at
            // the first record whose Jur differs from TxtJur, so this pass reads only records
            // whose trimmed Jur is empty.
            if ((listLimit == 0 || hazardList.Count < listLimit))
            {
                TxtJur = "";    // prevent the return of results based on the query if the user's jurisdiction search returns no results. 
                                // The jurisdiction was utilized to limit the number of records returned with each query therefore returning statewide
                                // data unnecessarily. (if the alert triggers at the call jursdiction and not at the persons known residence there is nothing 
                                // we can do to show the additional jurisdiction alert

                if (bSearchMailAddrOnly)
                {
                    GetTheMailAddressList(listLimit);
                    GetTheMailAddressLineList(listLimit);
                }
                else
                {
                    GetTheList(listLimit, bIncludeMailAddr);
                    if ((listLimit == 0 || hazardList.Count < listLimit))
                    {
                        if (bIncludeMailAddr)
                        {
                            GetTheMailAddressList(listLimit);
                            GetTheMailAddressLineList(listLimit);
                        }
                    }

                }
            }

            return (listTitle, hazardList);
        }

        /// <summary>
        /// For each non-empty SSN key, reads the exact NMS record on index 0 and sets flags from
        /// its CautionYN, from every adjacent NMS1 row for that SSN and from any NMSCAUTN rows. The
        /// person is added if at least one marker is found. SSNs not found in NMS are skipped.
        /// </summary>
        private void GetThePersonCautionList(int listLimit, Dictionary<string, string> personSSNList)
        {
            if (personSSNList != null && personSSNList.Count > 0)
            {
                string PersonType = string.Empty;
                short SSNIndexNum = 0;

                foreach (KeyValuePair<string, string> kvp in personSSNList)
                {
                    if (!string.IsNullOrEmpty(kvp.Key))
                    {
                        // Starts true and turns false when any marker is found. Only people left
                        // at false are added, so a person with no markers is dropped.
                        bool bCaution = true;
                        bool bRFL = false;
                        bool bWant = false;
                        bool bRestrain = false;
                        bool bWarrant = false;
                        // Records the NMS caution flag itself, which later becomes the letter C.
                        bool bcaution = false;

                        string SSN = string.Empty;
                        string RFL = string.Empty;
                        string want = string.Empty;
                        string retrastr = string.Empty;
                        string warr = string.Empty;
                        string caut = string.Empty;
                        string addr = string.Empty;

                        rNMS.tClearRec(); //clears out the record

                        rNMS.SSN = kvp.Key;
                        clsNMSbtr.GetEqual(ref rNMS, SSNIndexNum); //index 0 - search for exact match on SSN
                        if (clsNMSbtr.LastStatus == BtrStatus.Success)
                        {
                            // A CautionYN of Y alone is enough to list the person, marked C.
                            if (rNMS.CautionYN == "Y")
                            {
                                bcaution = true;
                                bCaution = false;
                            }

                            rNMS1.tClearRec(); //clears out the record
                            rNMS1.SSN = rNMS.SSN;      //Assign the value to the field
                            // Positions at the first NMS1 row at or after this SSN. The loop below
                            // ends at the first row with another SSN, so only adjacent rows for
                            // this SSN are read.
                            clsNMS1btr.GetGreaterOrEqual(ref rNMS1, 0); //0
                            while (clsNMS1btr.LastStatus == BtrStatus.Success
                                   && rNMS1.SSN == rNMS.SSN)
                            {
                                PersonType = rNMS1.PersonType;
                                // Person types map to flags: Q, T and Z set want; M and L set RFL;
                                // J and Y set restraint when the case status passes the
                                // warrantStatus test; B and O set warrant while not expired. Any
                                // other type is ignored.
                                switch (PersonType)
                                {
                                    case "Q":
                                    case "T":
                                    case "Z":
                                        bWant = true;
                                        bCaution = false;
                                        break;

                                    case "M":
                                    case "L":
                                        bRFL = true;
                                        bCaution = false;
                                        break;

                                    case "J":
                                    case "Y":
                                        // Because the check runs Contains on the constant in upper
                                        // case, OPEN, pending or OPENPENDING qualify, while CLOSED
                                        // does not.
                                        if (!warrantStatus.Contains(rNMS1.CaseStatus.ToUpper()))
                                            break;
                                        bRestrain = true;
                                        bCaution = false;
                                        break;

                                    case "B":
                                    case "O":
                                        // This is a string comparison: the row counts only while
                                        // today's date text sorts before ExpDate, so an ExpDate
                                        // equal to today sets nothing.
                                        if (Compare(DateTimeHelper.GetCurrentDateZalveroFormat(),
                                                rNMS1.ExpDate) < 0)
                                        {
                                            bWarrant = true;
                                            bCaution = false;
                                        }

                                        break;
                                }

                                clsNMS1btr.GetNext(ref rNMS1, 0);
                            }

                            // A person whose only marker is NMSCAUTN rows is still listed, with
                            // those cautions attached.
                            List<ZalveroNMSCautionData> nCaList = GetNMSCautions(rNMS.SSN);
                            if (nCaList.Count() > 0) { bCaution = false; }

                            if (bCaution == false)
                            {
                                // Each true flag becomes one letter: RFL gives G, want A,
                                // restraint W, warrant R and caution C. They pass positionally
                                // into Gun, Arrest, Warrant, RestrainingOrder and Caution.
                                // Example: NMS1 rows of types M and Q give G and A, and the rest
                                // stay empty.
                                RFL = ""; want = ""; retrastr = ""; warr = ""; caut = "";
                                if (bRFL == true) { RFL = "G"; }
                                if (bWant == true) { want = "A"; }
                                if (bRestrain == true) { retrastr = "W"; }
                                if (bWarrant == true) { warr = "R"; }
                                if (bcaution == true) { caut = "C"; }
                                // On this path the location is always just the NMS apartment.
                                addr = rNMS.StreetApt;

                                // An SSN already in the dictionary, from this call or an earlier
                                // one, is left unchanged.
                                if (!hazardList.ContainsKey(rNMS.SSN))
                                {
                                    hazardList.Add(rNMS.SSN, new ZalveroHazardData(rNMS.LastName, rNMS.FirstName, rNMS.SSN, addr, rNMS.City, RFL, want, retrastr, warr, caut, nCaList, kvp.Value));
                                }
                                nCaList = null;
                                // Ends the foreach, so the remaining SSNs are not looked up.
                                if (listLimit > 0 && hazardList.Count == listLimit)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scans NMS in key order from the entered jurisdiction and street, listing each flagged
        /// person at that address. The scan ends at the first record whose Jur, pre-direction,
        /// street name or entered street number differs. Suffix, post-direction and apartment are
        /// checked inside the loop, so mismatches there are skipped without ending the scan. It
        /// stops early when the dictionary reaches listLimit.
        /// </summary>
        private void GetTheList(int listLimit, bool bIncludeMailAddr)
        {
            string PersonType = string.Empty;

            bool bCaution, bRFL, bWant, bRestrain, bWarrant, bcaution;
            string SSN, RFL, want, retrastr, warr, caut, addr;
            bool bMatchApt;

            short SSNIndexNum = 0;

            // Filling the address fields positions the key search, and the SSN field stays clear.
            rNMS.tClearRec(); //clears out the record
            rNMS.Jur = TxtJur;
            rNMS.StreetName = TxtStreetName;
            rNMS.StreetSuf = TxtStreetSuf;
            rNMS.StreetPreDir = TxtStreetPreDir;
            rNMS.StreetPostDir = TxtStreetPostDir;
            rNMS.StreetNum = TxtStreetNum;





            // More than 12 keys selects key 12, otherwise key 3. For example, a file with 13 keys
            // uses 12 and one with 12 keys uses 3. GetNext below uses the same number.
            if (clsNMSbtr.GetNumOfKeys() > 12)
                SSNIndexNum = 12;
            else //can't really test v12 from here (DOTNET6Pilot) so we'll fall back to indexNum = 3
                SSNIndexNum = 3;

            clsNMSbtr.GetGreaterOrEqual(ref rNMS, SSNIndexNum); //search for exact match on street number
            // These comparisons are case-sensitive, unlike those in the NMSADDR scans.
            while (clsNMSbtr.LastStatus == BtrStatus.Success
                                && rNMS.Jur == TxtJur
                                && rNMS.StreetPreDir == TxtStreetPreDir
                                && rNMS.StreetName == TxtStreetName
                                && (rNMS.StreetNum == TxtStreetNum
                                  || TxtStreetNum == "")
                               )
            {
                if (rNMS.StreetPostDir == TxtStreetPostDir
                    && rNMS.StreetSuf == TxtStreetSuf
                   )
                {
                    bMatchApt = true; //Have to keep track of this outside the loop to handle "" != TxtStreetAptNumber <> rNMS.StreetApt

                    // An empty apartment matches every record; otherwise the match is exact and
                    // case-sensitive.
                    if (TxtStreetAptNumber != "")
                    {
                        if (TxtStreetAptNumber != rNMS.StreetApt)
                            bMatchApt = false;
                    }

                    if (bMatchApt)
                    {
                        bCaution = true;
                        bRFL = false;
                        bWant = false;
                        bRestrain = false;
                        bWarrant = false;
                        bcaution = false;

                        SSN = "";
                        RFL = "";
                        want = "";
                        retrastr = "";
                        warr = "";
                        caut = "";
                        addr = "";

                        if (rNMS.CautionYN == "Y")
                        {
                            bcaution = true;
                            bCaution = false;
                        }

                        rNMS1.tClearRec(); //clears out the record
                        // GetDepartORI returns empty, so ORI is blank in this search key.
                        rNMS1.ORI = GetDepartORI(); //seems to be the only thing that makes sense, though WMDCAD doesn't seem to do it
                        rNMS1.SSN = rNMS.SSN;      //Assign the value to the field
                        clsNMS1btr.GetGreaterOrEqual(ref rNMS1, 0); //0
                        while (clsNMS1btr.LastStatus == BtrStatus.Success
                               && rNMS1.SSN == rNMS.SSN)
                        {
                            PersonType = rNMS1.PersonType;
                            switch (PersonType)
                            {
                                case "Q":
                                case "T":
                                case "Z":
                                    bWant = true;
                                    bCaution = false;
                                    break;

                                case "M":
                                case "L":
                                    bRFL = true;
                                    bCaution = false;
                                    break;

                                case "J":
                                case "Y":
                                    if (!warrantStatus.Contains(rNMS1.CaseStatus.ToUpper()))
                                        break;
                                    bRestrain = true;
                                    bCaution = false;
                                    break;

                                case "B":
                                case "O":
                                    if (Compare(DateTimeHelper.GetCurrentDateZalveroFormat(),
                                            rNMS1.ExpDate) < 0)
                                    {
                                        bWarrant = true;
                                        bCaution = false;
                                    }
                                    break;
                                default:
                                    //do nothing
                                    break;
                            }

                            clsNMS1btr.GetNext(ref rNMS1, 0);
                        }

                        List<ZalveroNMSCautionData> nCaList = GetNMSCautions(rNMS.SSN);
                        if (nCaList.Count() > 0) { bCaution = false; }


                        if (bCaution == false)
                        {
                            RFL = ""; want = ""; retrastr = ""; warr = ""; caut = "";
                            if (bRFL == true) { RFL = "G"; }
                            if (bWant == true) { want = "A"; }
                            if (bRestrain == true) { retrastr = "W"; }
                            if (bWarrant == true) { warr = "R"; }
                            if (bcaution == true) { caut = "C"; }
                            // With no street number entered, many numbers can match, so the row
                            // shows the person's number padded to six characters plus the
                            // apartment. For example, 12 and 3B give "    12 (3B)". Otherwise only
                            // the apartment is shown.
                            if (IsNullOrEmpty(TxtStreetNum))
                            {
                                addr = rNMS.StreetNum.PadLeft(6, ' ');
                                if (rNMS.StreetApt != "")
                                    addr += " (" + rNMS.StreetApt + ")";
                            }
                            else
                                addr = rNMS.StreetApt;

                            if (!hazardList.ContainsKey(rNMS.SSN))
                            {
                                hazardList.Add(rNMS.SSN, new ZalveroHazardData(rNMS.LastName, rNMS.FirstName, rNMS.SSN, addr, rNMS.City, RFL, want, retrastr, warr, caut, nCaList, ""));
                            }
                            nCaList = null;
                            // The NMS1 loop has already finished, so this break leaves the outer
                            // NMS loop.
                            if (listLimit > 0 && hazardList.Count == listLimit)
                            {
                                break;
                            }
                        }
                    }
                }
                //grab the next nms record
                clsNMSbtr.GetNext(ref rNMS, SSNIndexNum);
            }
        }

        /// <summary>
        /// Lists flagged people like GetTheList, but walks NMSADDR on key 3 by jurisdiction and
        /// street and loads each hit's NMS record by SSN. Pre-direction, street name, street number
        /// and apartment are compared ignoring case. Suffix and post-direction go into the search
        /// key but are not compared. Returns at once when no street name is entered.
        /// </summary>
        private void GetTheMailAddressList(int listLimit)
        {
            bool bCaution, bRFL, bWant, bRestrain, bWarrant, bcaution;
            string SSN = string.Empty;
            string RFL = string.Empty;
            string want = string.Empty;
            string retrastr = string.Empty;
            string warr = string.Empty;
            string caut = string.Empty;
            string addr = string.Empty;
            bool bMatchApt;

            if (TxtStreetName.Trim() == "")
                return;

            rNMSAddr.tClearRec(); //clears out the record
            rNMSAddr.Jur = TxtJur;
            rNMSAddr.StreetName = TxtStreetName;
            rNMSAddr.StreetSuf = TxtStreetSuf;
            rNMSAddr.StreetPreDir = TxtStreetPreDir;
            rNMSAddr.StreetPostDir = TxtStreetPostDir;
            rNMSAddr.StreetNum = TxtStreetNum;
            clsNMSADDRBTR.GetGreaterOrEqual(ref rNMSAddr, 3); //index 3 - search for exact match on street number
            while (clsNMSADDRBTR.LastStatus == BtrStatus.Success
                   && rNMSAddr.Jur == TxtJur
                   && rNMSAddr.StreetPreDir.ToUpper() == TxtStreetPreDir.ToUpper()
                   && rNMSAddr.StreetName.ToUpper() == TxtStreetName.ToUpper()
                   && (rNMSAddr.StreetNum.ToUpper() == TxtStreetNum.ToUpper()
                       || TxtStreetNum == "")
                  )
            {
                {
                    bMatchApt = true; //Have to keep track of this outside the loop to handle "" != TxtStreetAptNumber <> rNMSAddr.aptnumb

                    // The apartment is checked before the NMS lookup, but a mismatch only
                    // suppresses the listing; the NMS record is still read.
                    if (TxtStreetAptNumber.Trim() != "")
                    {
                        if (TxtStreetAptNumber.ToUpper() != rNMSAddr.StreetApt.ToUpper())
                            bMatchApt = false;
                    }

                    // Get NMS data
                    rNMS.tClearRec(); //clears out the record
                    rNMS.SSN = rNMSAddr.SSN; //iterator read the SSN from NMSADDR and retrieve NMS record
                    // A zero return is taken as a found record. An SSN absent from NMS is skipped.
                    if (clsNMSbtr.GetEqual(ref rNMS, 0) == 0)
                    {
                        if (bMatchApt)
                        {
                            bCaution = true;
                            bRFL = false;
                            bWant = false;
                            bRestrain = false;
                            bWarrant = false;
                            bcaution = false;

                            if (rNMS.CautionYN == "Y")
                            {
                                bcaution = true;
                                bCaution = false;
                            }

                            rNMS1.tClearRec(); //clears out the record
                            rNMS1.ORI = GetDepartORI(); //seems to be the only thing that makes sense, though WMDCAD doesn't seem to do it
                            rNMS1.SSN = rNMS.SSN;      //Assign the value to the field
                            clsNMS1btr.GetGreaterOrEqual(ref rNMS1, 0); //0
                            while (clsNMS1btr.LastStatus == BtrStatus.Success
                                   && rNMS1.SSN == rNMS.SSN)
                            {
                                switch (rNMS1.PersonType)
                                {
                                    case "Q":
                                    case "T":
                                    case "Z":
                                        bWant = true;
                                        bCaution = false;
                                        break;

                                    case "M":
                                    case "L":
                                        bRFL = true;
                                        bCaution = false;
                                        break;

                                    case "J":
                                    case "Y":
                                        if (!warrantStatus.Contains(rNMS1.CaseStatus.ToUpper()))
                                            break;
                                        bRestrain = true;
                                        bCaution = false;
                                        break;

                                    case "B":
                                    case "O":
                                        if (Compare(DateTimeHelper.GetCurrentDateZalveroFormat(),
                                                rNMS1.ExpDate) < 0)
                                        {
                                            bWarrant = true;
                                            bCaution = false;
                                        }
                                        break;
                                    default:
                                        //do nothing
                                        break;
                                }

                                clsNMS1btr.GetNext(ref rNMS1, 0);
                            }

                            List<ZalveroNMSCautionData> nCaList = GetNMSCautions(rNMS.SSN);
                            if (nCaList.Count() > 0) { bCaution = false; }

                            if (bCaution == false)
                            {
                                RFL = ""; want = ""; retrastr = ""; warr = ""; caut = "";
                                if (bRFL == true) { RFL = "G"; }
                                if (bWant == true) { want = "A"; }
                                if (bRestrain == true) { retrastr = "W"; }
                                if (bWarrant == true) { warr = "R"; }
                                if (bcaution == true) { caut = "C"; }
                                // The displayed location uses NMSADDR's number and apartment, not
                                // those from NMS.
                                if (TxtStreetNum.Trim() == "")
                                {
                                    addr = rNMSAddr.StreetNum.PadLeft(6, ' ');
                                    if (rNMSAddr.StreetApt != "")
                                        addr += " (" + rNMSAddr.StreetApt + ")";
                                }
                                else
                                    addr = rNMSAddr.StreetApt;

                                if (!hazardList.ContainsKey(rNMS.SSN))
                                {
                                    hazardList.Add(rNMS.SSN, new ZalveroHazardData(rNMS.LastName, rNMS.FirstName, rNMS.SSN, addr, rNMS.City, RFL, want, retrastr, warr, caut, nCaList, ""));
                                    nCaList = null;
                                    // Here the limit is checked only after a new person is added,
                                    // and this break leaves the NMSADDR loop.
                                    if (listLimit > 0 && hazardList.Count == listLimit)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // grab the next record
                clsNMSADDRBTR.GetNext(ref rNMSAddr, 3);
            }
        }

        /// <summary>
        /// Walks NMSADDR on key 4 by jurisdiction and first mail line, both compared ignoring case;
        /// the second line must match only when one is entered. Every hit whose SSN is in NMS is
        /// flagged as in the other searches. Returns at once when the first mail line is blank.
        /// </summary>
        private void GetTheMailAddressLineList(int listLimit)
        {
            bool bCaution, bRFL, bWant, bRestrain, bWarrant, bcaution;
            string SSN = string.Empty;
            string RFL = string.Empty;
            string want = string.Empty;
            string retrastr = string.Empty;
            string warr = string.Empty;
            string caut = string.Empty;
            string addr = string.Empty;
            bool bMatchApt;

            if (TxtMailAddrLine1.Trim() == "")
                return;

            rNMSAddr.tClearRec(); //clears out the record
            rNMSAddr.Jur = TxtJur;
            rNMSAddr.AddressLine1 = TxtMailAddrLine1;
            rNMSAddr.AddressLine2 = TxtMailAddrLine2;
            clsNMSADDRBTR.GetGreaterOrEqual(ref rNMSAddr, 4); //index 4 - search for exact match on address line 1
                                                                     //and address line 2
            while (clsNMSADDRBTR.LastStatus == BtrStatus.Success
                   && rNMSAddr.Jur == TxtJur
                   && rNMSAddr.AddressLine1.ToUpper() == TxtMailAddrLine1.ToUpper()
                   && (rNMSAddr.AddressLine2.ToUpper() == TxtMailAddrLine2.ToUpper()
                       || TxtMailAddrLine2.Trim() == "")
                  )
            {
                {
                    // Always true here, so the apartment field has no effect on this search.
                    bMatchApt = true; //Have to keep track of this outside the loop to handle "" != TxtStreetAptNumber <> rNMSAddr.aptnumb

                    // Get NMS data
                    rNMS.tClearRec(); //clears out the record
                    rNMS.SSN = rNMSAddr.SSN; //iterator read the SSN from NMSADDR and retrieve NMS record
                    if (clsNMSbtr.GetEqual(ref rNMS, 0) == 0)
                    {
                        if (bMatchApt)
                        {
                            bCaution = true;
                            bRFL = false;
                            bWant = false;
                            bRestrain = false;
                            bWarrant = false;
                            bcaution = false;

                            if (rNMS.CautionYN == "Y")
                            {
                                bcaution = true;
                                bCaution = false;
                            }

                            rNMS1.tClearRec(); //clears out the record
                            rNMS1.ORI = GetDepartORI(); //seems to be the only thing that makes sense, though WMDCAD doesn't seem to do it
                            rNMS1.SSN = rNMS.SSN;      //Assign the value to the field
                            clsNMS1btr.GetGreaterOrEqual(ref rNMS1, 0); //0
                            while (clsNMS1btr.LastStatus == BtrStatus.Success
                                   && rNMS1.SSN == rNMS.SSN)
                            {
                                switch (rNMS1.PersonType)
                                {
                                    case "Q":
                                    case "T":
                                    case "Z":
                                        bWant = true;
                                        bCaution = false;
                                        break;

                                    case "M":
                                    case "L":
                                        bRFL = true;
                                        bCaution = false;
                                        break;

                                    case "J":
                                    case "Y":
                                        if (!warrantStatus.Contains(rNMS1.CaseStatus.ToUpper()))
                                            break;
                                        bRestrain = true;
                                        bCaution = false;
                                        break;

                                    case "B":
                                    case "O":
                                        if (Compare(DateTimeHelper.GetCurrentDateZalveroFormat(),
                                                rNMS1.ExpDate) < 0)
                                        {
                                            bWarrant = true;
                                            bCaution = false;
                                        }
                                        break;
                                    default:
                                        //do nothing
                                        break;
                                }

                                clsNMS1btr.GetNext(ref rNMS1, 0);
                            }

                            List<ZalveroNMSCautionData> nCaList = GetNMSCautions(rNMS.SSN);
                            if (nCaList.Count() > 0) { bCaution = false; }

                            if (bCaution == false)
                            {
                                RFL = ""; want = ""; retrastr = ""; warr = ""; caut = "";
                                if (bRFL == true) { RFL = "G"; }
                                if (bWant == true) { want = "A"; }
                                if (bRestrain == true) { retrastr = "W"; }
                                if (bWarrant == true) { warr = "R"; }
                                if (bcaution == true) { caut = "C"; }
                                // The location text depends on TxtStreetNum even though this
                                // search matches by mail lines. An empty street number therefore
                                // shows each record's number and apartment.
                                if (TxtStreetNum.Trim() == "")
                                {
                                    addr = rNMSAddr.StreetNum.PadLeft(6, ' ');
                                    if (rNMSAddr.StreetApt != "")
                                        addr += " (" + rNMSAddr.StreetApt + ")";
                                }
                                else
                                    addr = rNMSAddr.StreetApt;

                                if (!hazardList.ContainsKey(rNMS.SSN))
                                {
                                    hazardList.Add(rNMS.SSN, new ZalveroHazardData(rNMS.LastName, rNMS.FirstName, rNMS.SSN, addr, rNMS.City, RFL, want, retrastr, warr, caut, nCaList, ""));
                                }
                                nCaList = null;
                                if (listLimit > 0 && hazardList.Count == listLimit)
                                {
                                    // Ends the NMSADDR loop.
                                    break;
                                }
                            }
                        }
                    }
                }
                // grab the next record
                clsNMSADDRBTR.GetNext(ref rNMSAddr, 4);
            }
        }

        /// <summary>
        /// Returns one entry per NMSCAUTN row with this SSN, read in key order from the first row
        /// at or after it; an empty list means none. Each code is turned into a description from
        /// RMS lookup table 1770 for the department agency, then lowered and title-cased, so "ARMED
        /// SUBJECT" becomes "Armed Subject". Uses the shared rNMSCaution buffer.
        /// </summary>
        private List<ZalveroNMSCautionData> GetNMSCautions(string ssn)
        {
            List<ZalveroNMSCautionData> retVal = new List<ZalveroNMSCautionData>();
            string agencyORI = _quasaLin.GetDepartmentAgency();
            rNMSCaution.tClearRec();
            rNMSCaution.SSN = ssn;
            clsNMSCautionBtr.GetGreaterOrEqual(ref rNMSCaution, 0);
            while (clsNMSCautionBtr.LastStatus == BtrStatus.Success && rNMSCaution.SSN == ssn)
            {
                string cautionType = _lookUpDataManager.GetDescriptionFromCode(LookupTableType.Rms, "1770", rNMSCaution.CautionType, agencyORI);
                cautionType = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(cautionType.ToLower());
                retVal.Add(new ZalveroNMSCautionData(cautionType, rNMSCaution.Comment, rNMSCaution.SSN, rNMSCaution.CautionStartDate, rNMSCaution.CautionEndDate, rNMSCaution.CautionGUID));
                clsNMSCautionBtr.GetNext(ref rNMSCaution, 0);
            }
            return retVal;
        }

        /// <summary>
        /// Always returns an empty string, which the NMS1 searches place in their ORI key field.
        /// </summary>
        private string GetDepartORI()
        {
            return string.Empty;
        }

        /// <summary>
        /// Closes and releases all four files and the lookup manager once; a second call does
        /// nothing. A caller keeps any dictionary already returned, because only this object's
        /// reference is cleared.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing false, nothing is released but the object is still marked disposed. Each
        /// handler is closed before it is disposed, and each field is set to null afterwards.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (clsNMSbtr != null) { clsNMSbtr.CloseFile(); clsNMSbtr.Dispose(); clsNMSbtr = null; }
                    if (rNMS != null) { rNMS.Dispose(); rNMS = null; }
                    if (clsNMSCautionBtr != null) { clsNMSCautionBtr.CloseFile(); clsNMSCautionBtr.Dispose(); clsNMSCautionBtr = null; }
                    if (rNMSCaution != null) { rNMSCaution.Dispose(); rNMSCaution = null; }
                    if (clsNMS1btr != null) { clsNMS1btr.CloseFile(); clsNMS1btr.Dispose(); clsNMS1btr = null; }
                    if (rNMS1 != null) { rNMS1.Dispose(); rNMS1 = null; }
                    if (clsNMSADDRBTR != null) { clsNMSADDRBTR.CloseFile(); clsNMSADDRBTR.Dispose(); clsNMSADDRBTR = null; }
                    if (rNMSAddr != null) { rNMSAddr.Dispose(); rNMSAddr = null; }
                    if (_lookUpDataManager != null) { _lookUpDataManager.Dispose(); _lookUpDataManager = null; }

                    hazardList = null;


                }
                _disposed = true;
            }
        }
        #endregion Construction & Destruction
    }
}
