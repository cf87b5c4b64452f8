using System;
using System.Collections.Generic;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// One crash case as its record objects (178): the Crash record and the lists of its related records, as
    /// VTAccidentCaseExtentionMethods.ToCrashCase fills them and CrashReportFromGarnonorAccidentExtractor reads them.
    /// No part holds it; it is compiled here, with its only users.
    /// </summary>
    [Serializable]
    public class CrashCase
    {
        public Crash Crash = new Crash { AutoTrimFields = true };
        public List<CrLoc> CrLocList = new List<CrLoc>();
        public List<CrOrg> CrOrgList = new List<CrOrg>();
        public List<CrOwner> CrOwnerList = new List<CrOwner>();
        public List<CrPerInv> CrPerInvList = new List<CrPerInv>();
        public List<CrPerson> CrPersonList = new List<CrPerson>();
        public List<CrProp> CrPropList = new List<CrProp>();
        public List<CrSteDat> CrSteDatList = new List<CrSteDat>();
        public List<CrTrailr> CrTrailrList = new List<CrTrailr>();
        public List<CrUnit> CrUnitList = new List<CrUnit>();
        public List<CrVehCom> CrVehComList = new List<CrVehCom>();
        public List<CrVeh> CrVehList = new List<CrVeh>();
        public List<CrViol> CrViolList = new List<CrViol>();
        public List<Officer> OfficerList = new List<Officer>();
        public List<RMSCont> RmsContList = new List<RMSCont>();
        public List<RmsLink> RmsLinkList = new List<RmsLink>();
    }
}
