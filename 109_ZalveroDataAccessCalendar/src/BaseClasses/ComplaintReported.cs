/*
 * Holds one reported complaint as a plain set of get/set properties, each reading and writing its
 * own private field with no checks or derived values. No string field has an initializer, so each
 * reads as null until set, and the time reads as DateTime.MinValue.
 */
using System;

namespace Zalvero.DataAccess.Calendar.BaseClasses
{
    public class ComplaintReported
    {
        /// <summary>
        /// Backs the ReportedTime property, so the field and property names differ; search for
        /// ReportedTime, not StartTime, when tracing where the time is read or written.
        /// </summary>
        private System.DateTime startTime; 
        private string complaintNum; 
        private string complaintType; 
        private string callNumber;
        private string status; 
        private string officerId; 
        private string siteNum; 
        private string location; 
        private string streetAddress; 
        private string jurisdiction; 
        /// <summary>
        /// Backs the District property; there is no property named FireDistrict.
        /// </summary>
        private string fireDistrict; 

        public string ComplaintNum
        {
            get { return complaintNum; }
            set { complaintNum = value; }
        }

        public string ComplaintType
        {
            get { return complaintType; }
            set { complaintType = value; }
        }

        public string Status
        {
            get { return status; }
            set { status = value; }
        }

        public string CallNumber
        {
            get { return callNumber; }
            set { callNumber = value; }
        }

        public string OfficerId
        {
            get { return officerId; }
            set { officerId = value; }
        }

        public DateTime ReportedTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        public string Jurisdiction
        {
            get { return jurisdiction; }
            set { jurisdiction = value; }
        }

        public string District
        {
            get { return fireDistrict; }
            set { fireDistrict = value; }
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
    }
}
