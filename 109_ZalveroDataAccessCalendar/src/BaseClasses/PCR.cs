/*
 * Holds one record named PCR: its number, report, dispatch and in-service times, links to call,
 * incident and exposure numbers, several coded fields, place and department details, a status
 * pair, and two string-to-string dictionaries for units and personnel. The constructor only
 * creates the two dictionaries empty, and every other value is stored as set, with no checks or
 * derived values. String fields start null, times at DateTime.MinValue and Status at zero.
 */
using System;
using System.Collections.Generic;

namespace Zalvero.DataAccess.Calendar.BaseClasses
{
    public class PCR
    {
        private string pcrNum; 
        private System.DateTime reportDate;
        /// <summary>
        /// DispatchedDateTime and InServiceDateTime are set independently; nothing checks their
        /// order, and an unset one reads as DateTime.MinValue.
        /// </summary>
        private System.DateTime dispatchedDateTime; 
        private System.DateTime inServiceDateTime; 
        private string callNum; 
        /// <summary>
        /// Incident and exposure numbers are plain strings, so no numeric order or format is
        /// checked.
        /// </summary>
        private string fireIncidentNum; 
        private string fireExposureNum; 
        private string reportingID; 
        private string serviceRequestedCode; 
        private string primaryRoleCode; 
        private string reportedComplaintCode; 
        private string chiefComplaint; 
        private string jurisdiction; 
        private string location; 
        private string streetAddress; 
        private string siteNum; 
        private string fireDistrict; 
        private string deptState; 
        private string deptFDID;
        /// <summary>
        /// An int kept apart from the string statusID; setting one never updates the other, so
        /// callers keep the pair in step themselves.
        /// </summary>
        private int status;
        private string statusID;
        /// <summary>
        /// Exposed through the Units property rather than a property named UnitIDs, while
        /// personnelIDs is exposed as PersonnelIDs; keep this in mind when searching for uses.
        /// </summary>
        private Dictionary<string, string> unitIDs;
        private Dictionary<string, string> personnelIDs;
       
        public PCR()
        {
            unitIDs = new Dictionary<string, string>();
            personnelIDs = new Dictionary<string, string>();
        }

        public string PcrNum
        {
            get { return pcrNum; }
            set { pcrNum = value; }
        }

        public DateTime ReportDate
        {
            get { return reportDate; }
            set { reportDate = value; }
        }

        public DateTime DispatchedDateTime
        {
            get { return dispatchedDateTime; }
            set { dispatchedDateTime = value; }
        }

        public DateTime InServiceDateTime
        {
            get { return inServiceDateTime; }
            set { inServiceDateTime = value; }
        }

        public string CallNum
        {
            get { return callNum; }
            set { callNum = value; }
        }

        public string FireIncidentNum
        {
            get { return fireIncidentNum; }
            set { fireIncidentNum = value; }
        }

        public string FireExposureNum
        {
            get { return fireExposureNum; }
            set { fireExposureNum = value; }
        }

        public string ReportingID
        {
            get { return reportingID; }
            set { reportingID = value; }
        }

        public string ServiceRequestedCode
        {
            get { return serviceRequestedCode; }
            set { serviceRequestedCode = value; }
        }

        public string PrimaryRoleCode
        {
            get { return primaryRoleCode; }
            set { primaryRoleCode = value; }
        }

        public string ReportedComplaintCode
        {
            get { return reportedComplaintCode; }
            set { reportedComplaintCode = value; }
        }

        public string ChiefComplaint
        {
            get { return chiefComplaint; }
            set { chiefComplaint = value; }
        }

        public string Jurisdiction
        {
            get { return jurisdiction; }
            set { jurisdiction = value; }
        }

        public string Location
        {
            get { return location; }
            set { location = value; }
        }

        public string StreetAddress
        {
            get { return streetAddress; }
            set { streetAddress = value; }
        }

        public string SiteNum
        {
            get { return siteNum; }
            set { siteNum = value; }
        }

        public string FireDistrict
        {
            get { return fireDistrict; }
            set { fireDistrict = value; }
        }

        public string DeptState
        {
            get { return deptState; }
            set { deptState = value; }
        }

        public string DeptFDID
        {
            get { return deptFDID; }
            set { deptFDID = value; }
        }

        public int Status
        {
            get { return status; }
            set { status = value; }
        }

        public string StatusID
        {
            get { return statusID; }
            set { statusID = value; }
        }

        /// <summary>
        /// Returns the live dictionary: Add with an existing key throws ArgumentException while the
        /// indexer overwrites, and a setter value replaces the dictionary without copying.
        /// </summary>
        public Dictionary<string, string> Units
        {
            get { return unitIDs; }
            set { unitIDs = value; }
        }

        /// <summary>
        /// Follows the same sharing rules as Units; assigning null here makes later reads return
        /// null rather than an empty dictionary.
        /// </summary>
        public Dictionary<string, string> PersonnelIDs
        {
            get { return personnelIDs; }
            set { personnelIDs = value; }
        }
    }
}
