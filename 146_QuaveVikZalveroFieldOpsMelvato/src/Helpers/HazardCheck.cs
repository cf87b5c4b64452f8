/*
 * Builds lists of people flagged with hazards, for a street address, a mailing address or a given
 * set of people, by reading four record files that the constructor opens read-only. CreateList or
 * AddPersonHazardsToList walks the matching name records and scans each person's related records
 * for arrest, general-notice, warrant and restraining-order types. It also checks the person's
 * caution flag and caution records, then adds the person to one dictionary keyed by SSN. That
 * dictionary and the title persist across calls, so later calls add to earlier results and count
 * toward the same limit. ZalveroAgencyData holds an agency with its department settings and
 * derives two dispatch flags from them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers
{
    /// <summary>
    /// Holds an agency together with its department settings. DispatchAgency and DispatchOnly are
    /// worked out only when both ZalveroAgency and Depart have been assigned through their properties.
    /// </summary>
    public class ZalveroAgencyData
    {
        private DepartString _depart;
        private FDepartString _fDepart;
        private EDepartString _eDepart;
        private FieldOpsConfigString _fieldOpsConfigString;
        private ConThemeCtrlString _conThemeCtrl;
        private FieldOpsConnConfigString _fieldOpsConnectorConfigString;
        private Agency _agency;
        /// <summary>
        /// Both flags start false. SetDispatchAgency only ever sets them to true and never clears
        /// them, so they stay true after the agency or department that caused them is replaced.
        /// </summary>
        private bool _dispatchOnly;
        private bool _dispatchAgency;
        /// <summary>
        /// Starts as an empty string rather than null. The other fields stay null until they are
        /// assigned.
        /// </summary>
        private string _pForE = string.Empty;

        /// <summary>
        /// This sets the fields directly, so the dispatch flags are not computed. Assign ZalveroAgency
        /// or Depart through the property to compute them.
        /// </summary>
        public ZalveroAgencyData(Agency agency, DepartString depart)
        {
            _depart = depart;
            _agency = agency;
        }

        /// <summary>
        /// Sets the fields directly, like the DepartString constructor, but fills FDepart rather
        /// than Depart. Depart stays null, so assigning ZalveroAgency afterwards computes no
        /// dispatch flags until Depart is also assigned.
        /// </summary>
        public ZalveroAgencyData(Agency agency, FDepartString fDepart)
        {
            _fDepart = fDepart;
            _agency = agency;
        }


        /// <summary>
        /// Leaves every reference field null. The dispatch flags are first computed when the second
        /// of ZalveroAgency and Depart is assigned through its property.
        /// </summary>
        public ZalveroAgencyData()
        {

        }

        /// <summary>
        /// Needs both _agency and Depart to be non-null; the property setters check this before
        /// calling. A blank or whitespace-only DispatchingAgency skips both flags. Otherwise
        /// DispatchAgency is set when the agency covers all jurisdictions ("Y") or its
        /// Jurisdictions contain the trimmed code. DispatchOnly is set when the agency's department
        /// file path and records data path are equal, ignoring case and surrounding spaces.
        /// </summary>
        private void SetDispatchAgency()
        {
            if (!string.IsNullOrEmpty(Depart.DispatchingAgency.Trim()))
            {
                if (_agency.AllJursYN == "Y" || _agency.Jurisdictions.Contains(Depart.DispatchingAgency.Trim()))
                    _dispatchAgency = true;

                // ToUpper on both sides makes the path comparison case-insensitive, so "c:\data"
                // and "C:\DATA " count as the same path.
                if (_agency.DepartFilePath.Trim().ToUpper() == _agency.RecordsDataPath.Trim().ToUpper())
                    _dispatchOnly = true;
            }
        }
        /// <summary>
        /// Assigning the agency recomputes the dispatch flags only when a DepartString is already
        /// held. The order of assigning Depart and ZalveroAgency does not matter.
        /// </summary>
        public Agency ZalveroAgency
        {
            get => _agency;
            set
            {
                _agency = value;
                if (_depart != null)
                    SetDispatchAgency();
            }
        }
        public DepartString Depart
        {
            get => _depart;
            set
            {
                _depart = value;
                if (_agency != null)
                    SetDispatchAgency();
            }
        }
        public FDepartString FDepart { get => _fDepart; set => _fDepart = value; }
        public EDepartString EDepart { get => _eDepart; set => _eDepart = value; }
        public string PForE { get => _pForE; set => _pForE = value; }
        /// <summary>
        /// Callers may set this flag directly. A later assignment of ZalveroAgency or Depart can
        /// set it back to true but never to false.
        /// </summary>
        public bool DispatchAgency
        {
            get => _dispatchAgency;
            set => _dispatchAgency = value;
        }
        public bool DispatchOnly
        {
            get => _dispatchOnly;
            set => _dispatchOnly = value;
        }
        public ConThemeCtrlString ConThemeCtrl { get => _conThemeCtrl; set => _conThemeCtrl = value; }
        public FieldOpsConfigString FieldOpsConfig { get => _fieldOpsConfigString; set => _fieldOpsConfigString = value; }
        public FieldOpsConnConfigString FieldOpsConnectorConfig { get => _fieldOpsConnectorConfigString; set => _fieldOpsConnectorConfigString = value; }
    }

    /// <summary>
    /// Holds open file handles for as long as it lives. Dispose must be called to close them, and
    /// the instance can't be used afterwards because the handles and the list are set to null.
    /// </summary>
    public class HazardCheck : IDisposable
    {
        #region "Variables"
        /// <summary>
        /// Keyed by the person's SSN, so each person appears at most once. Every add checks
        /// ContainsKey first. It is never cleared, and the same instance is handed back to callers.
        /// </summary>
        private Dictionary<string, ZalveroHazardData> hazardList;

        /// <summary>
        /// Search criteria the caller fills in before CreateList. CreateList clears TxtJur during
        /// its second pass and leaves it empty afterwards.
        /// </summary>
        public string TxtJur = string.Empty;
        public string TxtStreetName = string.Empty;
        public string TxtStreetSuf = string.Empty;
        public string TxtStreetNum = string.Empty;
        public string TxtStreetPreDir = string.Empty;
        public string TxtStreetPostDir = string.Empty;
        public string TxtStreetAptNumber = string.Empty;
        public string TxtMailAddrLine1 = string.Empty;
        public string TxtMailAddrLine2 = string.Empty;

        private string listTitle = string.Empty;
        /// <summary>
        /// Each record buffer is paired with the data-access object that fills it. The buffers are
        /// reused for every search, so a lookup overwrites what the previous one left there.
        /// </summary>
        private Nms rNMS = null;
        private NmsDALC clsNMSbtr = null;
        private Nms1 rNMS1 = null;
        private Nms1DALC clsNMS1btr = null;
        private NmsAddr rNMSAddr = null;
        private NmsAddrDALC clsNMSADDRBTR = null;
        private NmsCautn rNMSCaution = null;
        private NmsCautnDALC clsNMSCautionBtr = null;
        private LookupDataManager _lookUpDataManager = null;
        private bool _disposed = false;
        private QuasaLin _quasaLin = null;

        /// <summary>
        /// Used with Contains, so any CaseStatus that appears inside this text counts as a live
        /// warrant, such as "OPEN" or "PENDING".
        /// </summary>
        private const string warrantStatus = "OPENPENDING";
        #endregion

        /// <summary>
        /// Opens the name, related-record, address and caution files read-only, using paths
        /// supplied by the QuasaLin instance. AutoTrimFields is set on each record, and the
        /// comparisons below match trimmed search text against those fields.
        /// </summary>
        public HazardCheck(QuasaLin quasalin)
        {
            _quasaLin = quasalin;
            _lookUpDataManager = new LookupDataManager(_quasaLin);

            rNMS = new Nms();
            rNMS.AutoTrimFields = true;
            clsNMSbtr = new NmsDALC();
            clsNMSbtr.OpenFile(_quasaLin.DataFilePath("NMS"), BtrFileMode.ReadOnly, -1, true, " ", " ");

            rNMS1 = new Nms1();
            rNMS1.AutoTrimFields = true;
            clsNMS1btr = new Nms1DALC();
            clsNMS1btr.OpenFile(_quasaLin.DataFilePath("NMS1"), BtrFileMode.ReadOnly, -1, true, " ", " ");

            rNMSAddr = new NmsAddr();
            rNMSAddr.AutoTrimFields = true;
            clsNMSADDRBTR = new NmsAddrDALC();
            clsNMSADDRBTR.OpenFile(_quasaLin.DataFilePath("NMSADDR"), BtrFileMode.ReadOnly, -1, true, " ", " ");

            rNMSCaution = new NmsCautn();
            rNMSCaution.AutoTrimFields = true;
            clsNMSCautionBtr = new NmsCautnDALC();
            clsNMSCautionBtr.OpenFile(_quasaLin.DataFilePath("NMSCAUTN"), BtrFileMode.ReadOnly, -1, true, " ", " ");

            // Starts empty. Results from every later call accumulate here until Dispose.
            hazardList = new Dictionary<string, ZalveroHazardData>();
            TxtStreetAptNumber = "";

        }

        /// <summary>
        /// Looks up hazards for each SSN key in personSSNList and stores the entry's value as the
        /// last field of the hazard entry. The returned title is whatever an earlier CreateList
        /// set, or an empty string if none has run. A listLimit of 0 means no limit.
        /// </summary>
        public (string listTitle, Dictionary<string, ZalveroHazardData> hazardList) AddPersonHazardsToList(Dictionary<string, string> personSSNList, int listLimit = 0)
        {
            if (personSSNList.Count > 0)
                GetThePersonCautionList(listLimit, personSSNList);

            // Returns the shared dictionary itself, so later calls on this instance keep changing
            // what the caller holds.
            return (listTitle, hazardList);
        }


        /// <summary>
        /// This function populates the hazard list 
        /// </summary>
        public (string listTitle, Dictionary<string, ZalveroHazardData> hazardList) CreateList(int listLimit = 0, bool bIncludeMailAddr = false, bool bSearchMailAddrOnly = false)
        {
            // The title names both addresses only when a street name and a mail line are both
            // given. With no mail line it falls back to the street address alone, even when the
            // street fields are blank.
            if (TxtStreetName != "" && TxtMailAddrLine1 != "")
                listTitle = "Hazards At " + StringHelper.GetFullAddressString(TxtStreetNum, TxtStreetPreDir, TxtStreetName, TxtStreetSuf, TxtStreetPostDir, TxtStreetAptNumber) + " & " + TxtMailAddrLine1;
            else if (TxtMailAddrLine1 != "")
                listTitle = "Hazards At " + TxtMailAddrLine1;
            else
                listTitle = "Hazards At " + StringHelper.GetFullAddressString(TxtStreetNum, TxtStreetPreDir, TxtStreetName, TxtStreetSuf, TxtStreetPostDir, TxtStreetAptNumber);


            // With bSearchMailAddrOnly, only the address file is searched, first by street fields
            // and then by mail lines. The limit is not checked between the two calls, but each one
            // stops on its own once the list reaches the limit.
            if (bSearchMailAddrOnly)
            {
                GetTheMailAddressList(listLimit);
                GetTheMailAddressLineList(listLimit);
            }
            else
            {
                // Searches name records by street first. Mail-address matches are added only while
                // the limit is not yet reached.
                GetTheList(listLimit, bIncludeMailAddr);

                if (listLimit == 0 || hazardList.Count < listLimit)
                {
                    if (bIncludeMailAddr)
                    {
                        GetTheMailAddressList(listLimit);
                        GetTheMailAddressLineList(listLimit);
                    }
                }
            }

            // Second pass: if the limit is still not reached, the same searches run again with
            // TxtJur cleared. This reaches records stored with a blank jurisdiction. People
            // already found are skipped through the SSN key, so repeating a search when TxtJur was
            // already empty adds nothing new.
            if (listLimit == 0 || hazardList.Count < listLimit)
            {
                // This assignment changes the public field, so a later CreateList on this instance
                // searches without a jurisdiction unless the caller sets TxtJur again.
                TxtJur = "";
                if (bSearchMailAddrOnly)
                {
                    GetTheMailAddressList(listLimit);
                    GetTheMailAddressLineList(listLimit);
                }
                else
                {
                    GetTheList(listLimit, bIncludeMailAddr);
                    if (listLimit == 0 || hazardList.Count < listLimit)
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
        /// For each non-empty SSN key, this reads the name record and the related records, then
        /// adds the person only when at least one hazard or caution is found. It returns as soon as
        /// the list reaches listLimit, skipping the remaining people.
        /// </summary>
        private void GetThePersonCautionList(int listLimit, Dictionary<string, string> personSSNList)
        {
            if (personSSNList != null && personSSNList.Count > 0)
            {
                string personType = string.Empty;
                // Key 0 is used for the exact lookup, with only SSN filled in the cleared record.
                short firstKey = 0;

                foreach (KeyValuePair<string, string> personssn in personSSNList)
                {
                    if (!string.IsNullOrEmpty(personssn.Key))
                    {
                        bool bShowIcon = true;
                        bool bIncludeArrest = false;
                        bool bIncludeRestGraphorder = false;
                        bool bIncludeGeneralNotice = false;
                        bool bIncludeWarrant = false;
                        bool bIncludeCaution = false;

                        string v_Show_AOW_RedFlag = string.Empty;
                        string v_Show_AOW_EH_RedFlag = string.Empty;
                        string v_Show_AOW_WA_RedFlag = string.Empty;
                        string v_Show_AOW_RO_RedFlag = string.Empty;
                        string v_Show_AOW_CT_RedFlag = string.Empty;

                        // The record is cleared first so no value left from a previous search
                        // becomes part of the lookup key.
                        rNMS.tClearRec();
                        rNMS.SSN = personssn.Key;

                        clsNMSbtr.GetEqual(ref rNMS, firstKey);

                        // An SSN with no name record is skipped without an entry.
                        if (clsNMSbtr.LastStatus == BtrStatus.Success)
                        {
                            // A "Y" caution flag on the name record counts as a hazard by itself,
                            // even with no related records.
                            if (rNMS.CautionYN == "Y")
                            {
                                bIncludeCaution = true;
                                bShowIcon = false;
                            }

                            rNMS1.tClearRec();
                            rNMS1.SSN = rNMS.SSN;

                            // Positions at the first related record at or after this SSN. The loop
                            // then reads forward while the SSN still matches, so it visits every
                            // related record of this person and stops at the next person or at end
                            // of file.
                            clsNMS1btr.GetGreaterOrEqual(ref rNMS1, 0);

                            while (clsNMS1btr.LastStatus == BtrStatus.Success && rNMS1.SSN == rNMS.SSN)
                            {
                                personType = rNMS1.PersonType;

                                // Type codes are grouped into four hazard kinds. Any other type
                                // code leaves the flags unchanged.
                                switch (personType)
                                {
                                    case "Q":
                                    case "T":
                                    case "Z":
                                        bIncludeArrest = true;
                                        bShowIcon = false;
                                        break;
                                    case "M":
                                    case "L":
                                        bIncludeGeneralNotice = true;
                                        bShowIcon = false;
                                        break;
                                    case "J":
                                    case "Y":
                                        // A warrant counts only when its upper-cased status
                                        // appears in warrantStatus. "open" becomes "OPEN" and
                                        // matches, while "CLOSED" does not.
                                        if (!warrantStatus.Contains(rNMS1.CaseStatus.ToUpper()))
                                            break;

                                        bIncludeWarrant = true;
                                        bShowIcon = false;
                                        break;
                                    case "B":
                                    case "O":
                                        // This compares two date strings as text. A restraining
                                        // order counts only while its ExpDate sorts after today's
                                        // date in that format, so an order expiring today is not
                                        // included.
                                        if (string.Compare(DateTimeHelper.GetCurrentDateZalveroFormat(), rNMS1.ExpDate) < 0)
                                        {
                                            bIncludeRestGraphorder = true;
                                            bShowIcon = false;
                                        }
                                        break;
                                }
                                // Advances the cursor. The loop ends on the first record with a
                                // different SSN or when the read fails.
                                clsNMS1btr.GetNext(ref rNMS1, 0);
                            }

                            // Any caution record marks the person as hazardous, whatever the
                            // related records showed.
                            List<ZalveroNMSCautionData> nmsCautions = GetNMSCautions(rNMS.SSN);
                            if (nmsCautions.Count() > 0)
                                bShowIcon = false;

                            // bShowIcon is true only when nothing was found, so only flagged
                            // people reach the list.
                            if (!bShowIcon)
                            {
                                v_Show_AOW_RedFlag = "";
                                v_Show_AOW_EH_RedFlag = "";
                                v_Show_AOW_WA_RedFlag = "";
                                v_Show_AOW_RO_RedFlag = "";
                                v_Show_AOW_CT_RedFlag = "";

                                // Each hazard kind fills its own slot with one letter, and unset
                                // slots stay empty. A person with an arrest and a caution gets "A"
                                // in the second slot and "C" in the fifth.
                                if (bIncludeArrest)
                                    v_Show_AOW_EH_RedFlag = "A";

                                if (bIncludeGeneralNotice)
                                    v_Show_AOW_RedFlag = "G";

                                if (bIncludeWarrant)
                                    v_Show_AOW_WA_RedFlag = "W";

                                if (bIncludeRestGraphorder)
                                    v_Show_AOW_RO_RedFlag = "R";

                                if (bIncludeCaution)
                                    v_Show_AOW_CT_RedFlag = "C";

                                // An SSN already in the list keeps its first entry. A repeat does
                                // not replace it and does not count toward the limit.
                                if (!hazardList.ContainsKey(rNMS.SSN))
                                    hazardList.Add(rNMS.SSN, 
                                                   new ZalveroHazardData(
                                                       rNMS.LastName, 
                                                       rNMS.FirstName, 
                                                       rNMS.SSN, 
                                                       rNMS.StreetApt, 
                                                       rNMS.City,
                                                       v_Show_AOW_RedFlag,
                                                       v_Show_AOW_EH_RedFlag,
                                                       v_Show_AOW_WA_RedFlag,
                                                       v_Show_AOW_RO_RedFlag,
                                                       v_Show_AOW_CT_RedFlag,
                                                       nmsCautions,
                                                       personssn.Value));

                                nmsCautions = null;

                                // Uses == rather than >=. The list counts up one entry at a time
                                // from below the limit, so it stops exactly when the limit is
                                // reached.
                                if (listLimit > 0 && hazardList.Count == listLimit)
                                    return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scans name records at the street address in TxtJur and the other Txt fields. A person is
        /// added only when the post-direction and suffix match, when the apartment matches if one
        /// was given, and when a hazard or caution is found. These comparisons are case-sensitive,
        /// unlike the address-file searches.
        /// </summary>
        private void GetTheList(int listLimit, bool bIncludeMailAddr)
        {
            string personType = string.Empty;

            // Clearing the record prevents fields from an earlier lookup from being used in the
            // address key.
            rNMS.tClearRec();

            rNMS.Jur = TxtJur;
            rNMS.StreetName = TxtStreetName;
            rNMS.StreetSuf = TxtStreetSuf;
            rNMS.StreetPreDir = TxtStreetPreDir;
            rNMS.StreetPostDir = TxtStreetPostDir;
            rNMS.StreetNum = TxtStreetNum;

            short firstKey = 0;
            // The key number depends on how many keys the file reports: key 12 when there are more
            // than 12, otherwise key 3. The same key is used with GetNext so the scan stays in
            // that key's order.
            if (clsNMSbtr.GetNumOfKeys() > 12)
                firstKey = 12;
            else
                firstKey = 3;

            clsNMSbtr.GetGreaterOrEqual(ref rNMS, firstKey);

            // The scan runs while jurisdiction, pre-direction and street name match. An empty
            // TxtStreetNum matches every number on the street, while a given number limits the
            // scan to that number.
            while (clsNMSbtr.LastStatus == BtrStatus.Success && rNMS.Jur == TxtJur && rNMS.StreetPreDir == TxtStreetPreDir && rNMS.StreetName == TxtStreetName && (rNMS.StreetNum == TxtStreetNum || TxtStreetNum == "")) 
            {
                bool bProceed = false;

                // Post-direction and suffix are checked per record instead of ending the loop, so
                // "MAIN ST" and "MAIN AVE" records in the same range are stepped over rather than
                // stopping the scan.
                if (rNMS.StreetPostDir == TxtStreetPostDir && rNMS.StreetSuf == TxtStreetSuf)
                    bProceed = true;

                // An apartment given in TxtStreetApt filters out records for other apartments. An
                // empty one accepts all of them.
                if (TxtStreetAptNumber != "" && TxtStreetAptNumber != rNMS.StreetApt)
                    bProceed = false;

                if (bProceed)
                {
                    bool bShowIcon = true;
                    bool bIncludeArrest = false;
                    bool bIncludeRestGraphorder = false;
                    bool bIncludeGeneralNotice = false;
                    bool bIncludeWarrant = false;
                    bool bIncludeCaution = false;

                    if (rNMS.CautionYN == "Y")
                    {
                        bIncludeCaution = true;
                        bShowIcon = false;
                    }
                    rNMS1.tClearRec();
                    // GetDepartORI returns an empty string, so the search starts from a blank ORI
                    // with this SSN.
                    rNMS1.ORI = GetDepartORI();
                    rNMS1.SSN = rNMS.SSN;

                    clsNMS1btr.GetGreaterOrEqual(ref rNMS1, 0);

                    // Reads every related record for this SSN and sets the same hazard kinds as in
                    // the person search.
                    while (clsNMS1btr.LastStatus == BtrStatus.Success && rNMS1.SSN == rNMS.SSN)
                    {
                        personType = rNMS1.PersonType;

                        switch (personType)
                        {
                            case "Q":
                            case "T":
                            case "Z":
                                bIncludeArrest = true;
                                bShowIcon = false;
                                break;
                            case "M":
                            case "L":
                                bIncludeGeneralNotice = true;
                                bShowIcon = false;
                                break;
                            case "J":
                                case "Y":
                                    if (!warrantStatus.Contains(rNMS1.CaseStatus.ToUpper()))
                                        break;
                                    
                                    bIncludeWarrant = true;
                                    bShowIcon = false;
                                    break;
                            case "B":
                            case "O":
                                if (string.Compare(DateTimeHelper.GetCurrentDateZalveroFormat(), rNMS1.ExpDate) < 0)
                                {
                                    bIncludeRestGraphorder = true;
                                    bShowIcon = false;
                                }
                                break;
                        }
                        clsNMS1btr.GetNext(ref rNMS1, 0);
                    }

                    // Caution records are read for every address match, even when the person is
                    // not listed in the end.
                    List<ZalveroNMSCautionData> nmsCautions = GetNMSCautions(rNMS.SSN);
                    if (nmsCautions.Count() > 0)
                        bShowIcon = false;

                    if (!bShowIcon)
                    {
                        string v_Show_AOW_RedFlag = "";
                        string v_Show_AOW_EH_RedFlag = "";
                        string v_Show_AOW_WA_RedFlag = "";
                        string v_Show_AOW_RO_RedFlag = "";
                        string v_Show_AOW_CT_RedFlag = "";

                        if (bIncludeArrest)
                            v_Show_AOW_EH_RedFlag = "A";
                        if (bIncludeGeneralNotice)
                            v_Show_AOW_RedFlag = "G";
                        if (bIncludeWarrant)
                            v_Show_AOW_WA_RedFlag = "W";
                        if (bIncludeRestGraphorder)
                            v_Show_AOW_RO_RedFlag = "R";
                        if (bIncludeCaution)
                            v_Show_AOW_CT_RedFlag = "C";

                        string v_TEMPStreetApt = "";
                        // With no street number searched, the column shows the number padded to
                        // six characters plus the apartment. Number "42" with apartment "3B"
                        // becomes "    42 (3B)". With a number searched, only the apartment is
                        // shown.
                        if (string.IsNullOrEmpty(TxtStreetNum))
                        {
                            v_TEMPStreetApt = rNMS.StreetNum.PadLeft(6, ' ');
                            if (rNMS.StreetApt != "")
                                v_TEMPStreetApt += " (" + rNMS.StreetApt + ")";
                        }
                        else
                            v_TEMPStreetApt = rNMS.StreetApt;

                        // The string passed last is empty here, unlike the person search, which
                        // passes the dictionary value.
                        if (!hazardList.ContainsKey(rNMS.SSN))
                            hazardList.Add(rNMS.SSN, 
                                           new ZalveroHazardData(
                                               rNMS.LastName, 
                                               rNMS.FirstName, 
                                               rNMS.SSN, 
                                               v_TEMPStreetApt, 
                                               rNMS.City,
                                               v_Show_AOW_RedFlag,
                                               v_Show_AOW_EH_RedFlag,
                                               v_Show_AOW_WA_RedFlag,
                                               v_Show_AOW_RO_RedFlag,
                                               v_Show_AOW_CT_RedFlag,
                                               nmsCautions,
                                               ""));

                        nmsCautions = null;

                        // This break leaves the street scan, so no later records at the address
                        // are examined once the limit is reached.
                        if (listLimit > 0 && hazardList.Count == listLimit)
                            break;
                    }
                }

                // Advances along the same key the scan started on.
                clsNMSbtr.GetNext(ref rNMS, firstKey);
            }
        }

        /// <summary>
        /// Searches the address file by street fields, key 3, and looks up each matching SSN in the
        /// name file. Every matched person not yet listed is added, with empty flag slots when
        /// nothing was found. Post-direction and suffix are not checked, and caution records do not
        /// change the flags here.
        /// </summary>
        private void GetTheMailAddressList(int listLimit)
        {
            string v_Show_AOW_RedFlag = string.Empty;
            string v_Show_AOW_EH_RedFlag = string.Empty;
            string v_Show_AOW_WA_RedFlag = string.Empty;
            string v_Show_AOW_RO_RedFlag = string.Empty;
            string v_Show_AOW_CT_RedFlag = string.Empty;

            // A blank street name returns without searching, so the street-number and apartment
            // fields alone find nothing.
            if (TxtStreetName.Trim() == "")
                return;

            rNMSAddr.tClearRec();

            rNMSAddr.Jur = TxtJur;
            rNMSAddr.StreetName = TxtStreetName;
            rNMSAddr.StreetSuf = TxtStreetSuf;
            rNMSAddr.StreetPreDir = TxtStreetPreDir;
            rNMSAddr.StreetPostDir = TxtStreetPostDir;
            rNMSAddr.StreetNum = TxtStreetNum;

            clsNMSADDRBTR.GetGreaterOrEqual(ref rNMSAddr, 3);

            // Unlike GetTheList, these comparisons are case-insensitive apart from jurisdiction.
            // An empty TxtStreetNum matches every number on the street.
            while (clsNMSADDRBTR.LastStatus == BtrStatus.Success && rNMSAddr.Jur == TxtJur && rNMSAddr.StreetPreDir.ToUpper() == TxtStreetPreDir.ToUpper() && rNMSAddr.StreetName.ToUpper() == TxtStreetName.ToUpper() && (rNMSAddr.StreetNum.ToUpper() == TxtStreetNum.ToUpper() || TxtStreetNum == ""))
            {
                bool bProceed = true;
                // The apartment filter ignores case. A whitespace-only apartment is treated as not
                // given.
                if (TxtStreetAptNumber.Trim() != "")
                {
                    if (TxtStreetAptNumber.ToUpper() != rNMSAddr.StreetApt.ToUpper())
                        bProceed = false;
                }

                rNMS.tClearRec();
                rNMS.SSN = rNMSAddr.SSN;

                // An address record whose SSN has no name record is skipped.
                if (clsNMSbtr.GetEqual(ref rNMS, 0) == BtrStatus.Success)
                {
                    if (bProceed)
                    {
                        bool bShowIcon = true;
                        bool bIncludeArrest = false;
                        bool bIncludeRestGraphorder = false;
                        bool bIncludeGeneralNotice = false;
                        bool bIncludeWarrant = false;
                        bool bIncludeCaution = false;

                        if (rNMS.CautionYN == "Y")
                        {
                            bIncludeCaution = true;
                            bShowIcon = false;
                        }
                        rNMS1.tClearRec();
                        // The ORI in the search key is blank because GetDepartORI returns an empty
                        // string.
                        rNMS1.ORI = GetDepartORI();
                        rNMS1.SSN = rNMS.SSN;

                        clsNMS1btr.GetGreaterOrEqual(ref rNMS1, 0);

                        while (clsNMS1btr.LastStatus == BtrStatus.Success && rNMS1.SSN == rNMS.SSN)
                        {
                            switch (rNMS1.PersonType)
                            {
                                case "Q":
                                case "T":
                                case "Z":
                                    bIncludeArrest = true;
                                    bShowIcon = false;
                                    break;
                                case "M":
                                case "L":
                                    bIncludeGeneralNotice = true;
                                    bShowIcon = false;
                                    break;
                                case "J":
                                case "Y":
                                    if (!warrantStatus.Contains(rNMS1.CaseStatus.ToUpper()))
                                        break;
                                    
                                    bIncludeWarrant = true;
                                    bShowIcon = false;
                                    break;
                                case "B":
                                case "O":
                                    if (string.Compare(DateTimeHelper.GetCurrentDateZalveroFormat(), rNMS1.ExpDate) < 0)
                                    {
                                        bIncludeRestGraphorder = true;
                                        bShowIcon = false;
                                    }
                                    break;
                            }
                            clsNMS1btr.GetNext(ref rNMS1, 0);
                        }
                        string v_TEMPStreetApt;

                        // The number-and-apartment column is built only when a hazard was found. A
                        // person with none shows just the address record's apartment.
                        if (!bShowIcon)
                        {
                            v_Show_AOW_RedFlag = "";
                            v_Show_AOW_EH_RedFlag = "";
                            v_Show_AOW_WA_RedFlag = "";
                            v_Show_AOW_RO_RedFlag = "";
                            v_Show_AOW_CT_RedFlag = "";

                            if (bIncludeArrest)
                                v_Show_AOW_EH_RedFlag = "A";
                            if (bIncludeGeneralNotice)
                                v_Show_AOW_RedFlag = "G";
                            if (bIncludeWarrant)
                                v_Show_AOW_WA_RedFlag = "W";
                            if (bIncludeRestGraphorder)
                                v_Show_AOW_RO_RedFlag = "R";
                            if (bIncludeCaution)
                                v_Show_AOW_CT_RedFlag = "C";

                            // Uses the address record's number and apartment, not the name
                            // record's. With no street number searched, number "7" and apartment
                            // "" give "     7".
                            if (TxtStreetNum.Trim() == "")
                            {
                                v_TEMPStreetApt = rNMSAddr.StreetNum.PadLeft(6, ' ');
                                if (rNMSAddr.StreetApt != "")
                                    v_TEMPStreetApt += " (" + rNMSAddr.StreetApt + ")";
                            }
                            else
                                v_TEMPStreetApt = rNMSAddr.StreetApt;
                        }
                        else
                            v_TEMPStreetApt = rNMSAddr.StreetApt;

                        // Caution records are read only for people about to be added, which avoids
                        // a lookup for SSNs already in the list.
                        if (!hazardList.ContainsKey(rNMS.SSN))
                        {
                            List<ZalveroNMSCautionData> nmsCautions = GetNMSCautions(rNMS.SSN);
                            hazardList.Add(rNMS.SSN, 
                                           new ZalveroHazardData(
                                               rNMS.LastName, 
                                               rNMS.FirstName, 
                                               rNMS.SSN, 
                                               v_TEMPStreetApt, 
                                               rNMS.City,
                                               v_Show_AOW_RedFlag,
                                               v_Show_AOW_EH_RedFlag,
                                               v_Show_AOW_WA_RedFlag,
                                               v_Show_AOW_RO_RedFlag,
                                               v_Show_AOW_CT_RedFlag,
                                               nmsCautions,
                                               ""));

                            nmsCautions = null;

                            // Leaves the address scan at the limit. The check sits inside the add
                            // branch, so skipped duplicates never end the scan.
                            if (listLimit > 0 && hazardList.Count == listLimit)
                                break;
                        }
                    }
                }
                // Advances on key 3, the same key the scan started on.
                clsNMSADDRBTR.GetNext(ref rNMSAddr, 3);
            }
        }

        /// <summary>
        /// Searches the address file by mail lines on key 4 within TxtJur, and adds each matched
        /// person not yet listed whose records show a hazard or caution.
        /// </summary>
        private void GetTheMailAddressLineList(int listLimit)
        {
            // A blank first mail line returns without searching. Only the first line is required.
            if (TxtMailAddrLine1.Trim() == "")
                return;

            rNMSAddr.tClearRec();

            rNMSAddr.Jur = TxtJur;
            rNMSAddr.AddressLine1 = TxtMailAddrLine1;
            rNMSAddr.AddressLine2 = TxtMailAddrLine2;

            clsNMSADDRBTR.GetGreaterOrEqual(ref rNMSAddr, 4);

            while (clsNMSADDRBTR.LastStatus == BtrStatus.Success && rNMSAddr.Jur == TxtJur && rNMSAddr.AddressLine1.ToUpper() == TxtMailAddrLine1.ToUpper() && (rNMSAddr.AddressLine2.ToUpper() == TxtMailAddrLine2.ToUpper() || TxtMailAddrLine2.Trim() == ""))
            {
                string v_Show_AOW_RedFlag, v_Show_AOW_EH_RedFlag, v_Show_AOW_WA_RedFlag, v_Show_AOW_RO_RedFlag, v_Show_AOW_CT_RedFlag;
                // Never changes in this method, so every SSN found in the name file goes on to the
                // hazard checks.
                bool bProceed = true;

                rNMS.tClearRec();
                rNMS.SSN = rNMSAddr.SSN;

                if (clsNMSbtr.GetEqual(ref rNMS, 0) == BtrStatus.Success)
                {
                    if (bProceed)
                    {
                        bool bShowIcon = true;
                        bool bIncludeArrest = false;
                        bool bIncludeRestGraphorder = false;
                        bool bIncludeGeneralNotice = false;
                        bool bIncludeWarrant = false;
                        bool bIncludeCaution = false;

                        if (rNMS.CautionYN == "Y")
                        {
                            bIncludeCaution = true;
                            bShowIcon = false;
                        }
                        rNMS1.tClearRec();
                        // The ORI in the search key is blank here as well.
                        rNMS1.ORI = GetDepartORI();
                        rNMS1.SSN = rNMS.SSN;

                        clsNMS1btr.GetGreaterOrEqual(ref rNMS1, 0);

                        while (clsNMS1btr.LastStatus == BtrStatus.Success && rNMS1.SSN == rNMS.SSN)
                        {
                            switch (rNMS1.PersonType)
                            {
                                case "Q":
                                case "T":
                                case "Z":
                                    bIncludeArrest = true;
                                    bShowIcon = false;
                                    break;
                                case "M":
                                case "L":
                                    bIncludeGeneralNotice = true;
                                    bShowIcon = false;
                                    break;
                                case "J":
                                case "Y":
                                    if (!warrantStatus.Contains(rNMS1.CaseStatus.ToUpper()))
                                        break;

                                    bIncludeWarrant = true;
                                    bShowIcon = false;
                                    break;
                                case "B":
                                case "O":
                                    if (string.Compare(DateTimeHelper.GetCurrentDateZalveroFormat(), rNMS1.ExpDate) < 0)
                                    {
                                        bIncludeRestGraphorder = true;
                                        bShowIcon = false;
                                    }
                                    break;
                            }
                            clsNMS1btr.GetNext(ref rNMS1, 0);
                        }
                        string v_TEMPStreetApt;
                        // Read before the decision, so a caution record alone is enough to list
                        // the person.
                        List<ZalveroNMSCautionData> nmsCautions = GetNMSCautions(rNMS.SSN);
                        if (nmsCautions.Count() > 0)
                            bShowIcon = false;

                        if (!bShowIcon)
                        {
                            v_Show_AOW_RedFlag = "";
                            v_Show_AOW_EH_RedFlag = "";
                            v_Show_AOW_WA_RedFlag = "";
                            v_Show_AOW_RO_RedFlag = "";
                            v_Show_AOW_CT_RedFlag = "";

                            if (bIncludeArrest)
                                v_Show_AOW_EH_RedFlag = "A";
                            if (bIncludeGeneralNotice)
                                v_Show_AOW_RedFlag = "G";
                            if (bIncludeWarrant)
                                v_Show_AOW_WA_RedFlag = "W";
                            if (bIncludeRestGraphorder)
                                v_Show_AOW_RO_RedFlag = "R";
                            if (bIncludeCaution)
                                v_Show_AOW_CT_RedFlag = "C";

                            // This decision uses TxtStreetNum from the street criteria, even
                            // though this search matches on mail lines.
                            if (TxtStreetNum.Trim() == "")
                            {
                                v_TEMPStreetApt = rNMSAddr.StreetNum.PadLeft(6, ' ');
                                if (rNMSAddr.StreetApt != "")
                                    v_TEMPStreetApt += " (" + rNMSAddr.StreetApt + ")";
                            }
                            else
                                v_TEMPStreetApt = rNMSAddr.StreetApt;

                            // Entries already present are not replaced and do not count toward the
                            // limit.
                            if (!hazardList.ContainsKey(rNMS.SSN))
                            {
                                hazardList.Add(rNMS.SSN, 
                                               new ZalveroHazardData(
                                                   rNMS.LastName, 
                                                   rNMS.FirstName, 
                                                   rNMS.SSN, 
                                                   v_TEMPStreetApt, 
                                                   rNMS.City,
                                                   v_Show_AOW_RedFlag,
                                                   v_Show_AOW_EH_RedFlag,
                                                   v_Show_AOW_WA_RedFlag,
                                                   v_Show_AOW_RO_RedFlag,
                                                   v_Show_AOW_CT_RedFlag,
                                                   nmsCautions,
                                                   ""));

                                nmsCautions = null;

                                if (listLimit > 0 && hazardList.Count == listLimit)
                                    break;
                            }
                        }
                    }
                }
                // Advances on key 4, the same key the scan started on.
                clsNMSADDRBTR.GetNext(ref rNMSAddr, 4);
            }
        }


        /// <summary>
        /// Collects the cautions recorded for the given person.
        /// </summary>
        private List<ZalveroNMSCautionData> GetNMSCautions(string ssn)
        {
            // A person with no caution records gets an empty list, never null.
            List<ZalveroNMSCautionData> cautionsList = new List<ZalveroNMSCautionData>();

            // The department agency is read once per call and passed to each description lookup.
            string tempDepart = _quasaLin.GetDepartmentAgency();

            rNMSCaution.tClearRec();
            rNMSCaution.SSN = ssn;
            // Positions at the first caution at or after this SSN. The loop reads forward until
            // the SSN changes or a read fails, collecting every caution of this person.
            clsNMSCautionBtr.GetGreaterOrEqual(ref rNMSCaution, 0);

            while (clsNMSCautionBtr.LastStatus == BtrStatus.Success && rNMSCaution.SSN == ssn)
            {
                // Looks up the caution type code in the RMTables lookup under the given table code
                // for this department.
                string cautionDescription = _lookUpDataManager.GetDescriptionFromCode(LookupTableType.RMTables, "1770", rNMSCaution.CautionType, tempDepart);
                // Lowercasing before title-casing changes an all-capitals description such as
                // "ARMED AND DANGEROUS" into "Armed And Dangerous". The current culture decides
                // the casing rules.
                cautionDescription = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(cautionDescription.ToLower());
                cautionsList.Add(new ZalveroNMSCautionData(cautionDescription, rNMSCaution.Comment, rNMSCaution.SSN, rNMSCaution.CautionStartDate, rNMSCaution.CautionEndDate, rNMSCaution.CautionGUID));
                clsNMSCautionBtr.GetNext(ref rNMSCaution, 0);
            }
            // The caller gets a fresh list. The shared record buffer is left on the last caution
            // read.
            return cautionsList;
        }

        /// <summary>
        /// Returns an empty string on every call. That value becomes the ORI in each related-record
        /// search key.
        /// </summary>
        private string GetDepartORI()
        {
            string nmsSearchORIValue = string.Empty;

            return nmsSearchORIValue;
        }

        #region IDisposable Support
        /// <summary>
        /// Releases the file handles and suppresses finalization. This class declares no finalizer,
        /// so Dispose(true) does all the cleanup.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected internal void Dispose(bool disposing)
        {
            // Repeated calls do nothing after the first, because of the _disposed check.
            if (!_disposed)
            {
                if (disposing)
                {
                    if (clsNMSbtr != null)
                    {
                        // Each file is closed before its access object is disposed, then set to
                        // null. The null checks keep a second pass from touching a handle that is
                        // already gone.
                        clsNMSbtr.CloseFile();
                        clsNMSbtr.Dispose();
                        clsNMSbtr = null;
                    }

                    if (rNMS != null)
                    {
                        rNMS.Dispose();
                        rNMS = null;
                    }

                    if (clsNMSCautionBtr != null)
                    {
                        clsNMSCautionBtr.CloseFile();
                        clsNMSCautionBtr.Dispose();
                        clsNMSCautionBtr = null;
                    }

                    if (rNMSCaution != null)
                    {
                        rNMSCaution.Dispose();
                        rNMSCaution = null;
                    }

                    if (clsNMS1btr != null)
                    {
                        clsNMS1btr.CloseFile();
                        clsNMS1btr.Dispose();
                        clsNMS1btr = null;
                    }

                    if (rNMS1 != null)
                    {
                        rNMS1.Dispose();
                        rNMS1 = null;
                    }

                    if (clsNMSADDRBTR != null)
                    {
                        clsNMSADDRBTR.CloseFile();
                        clsNMSADDRBTR.Dispose();
                        clsNMSADDRBTR = null;
                    }

                    if (rNMSAddr != null)
                    {
                        rNMSAddr.Dispose();
                        rNMSAddr = null;
                    }

                    // Also releases the lookup manager created in the constructor.
                    if (_lookUpDataManager != null)
                    {
                        _lookUpDataManager.Dispose();
                        _lookUpDataManager = null;
                    }

                    // Callers that kept the returned dictionary still hold it. Only this
                    // instance's reference is dropped.
                    hazardList = null;
                }
                // Set even when disposing is false, so a later Dispose(true) skips the handle
                // cleanup.
                _disposed = true;
            }
        }
        #endregion
    }
}
