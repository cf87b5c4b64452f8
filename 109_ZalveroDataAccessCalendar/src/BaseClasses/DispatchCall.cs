/*
 * Holds one dispatched call with its times, place details and the list of Unit records sent to it,
 * storing values without computing anything. The unit list is created at declaration, so it is
 * empty rather than null on a new instance. All string fields start null and the three times start
 * at DateTime.MinValue.
 */
using System;
using System.Collections.Generic;

namespace Zalvero.DataAccess.Calendar.BaseClasses
{
    public class DispatchCall
    {
        /// <summary>
        /// Exposed as CallStart, while callClosedTime is exposed as CallClosed, so field and
        /// property names do not always match.
        /// </summary>
        private DateTime callStartTime;
        private DateTime callClosedTime;
        private DateTime callUnitCleared;
        /// <summary>
        /// Initialized here because the class declares no constructor; Units hands out this same
        /// list object, so changes made through the getter show up on this call.
        /// </summary>
        private List<Unit> units = new List<Unit>();
        private string callNumber;
        private string callJurisdiction;
        private string callReason;
        private string callReasonDesc;
        private string callLocation;
        private string callStreetAddress;
        private string callSiteNum;
        private string callZone;
        private string callDistrict;
        private string callSRA;
        private string callServiceArea;

        public string CallNumber
        {
            get { return callNumber; }
            set { callNumber = value; }
        }

        public DateTime CallStart
        {
            get { return callStartTime; }
            set { callStartTime = value; }
        }

        public DateTime CallClosed
        {
            get { return callClosedTime; }
            set { callClosedTime = value; }
        }

        public string Jurisdiction
        {
            get { return callJurisdiction; }
            set { callJurisdiction = value; }
        }

        public string District
        {
            get { return callDistrict; }
            set { callDistrict = value; }
        }

        public string Location
        {
            get { return callLocation; }
            set { callLocation = value; }
        }

        public string StreetAddress
        {
            get { return callStreetAddress; }
            set { callStreetAddress = value; }
        }

        public string SiteNum
        {
            get { return callSiteNum; }
            set { callSiteNum = value; }
        }

        public string Zone
        {
            get { return callZone; }
            set { callZone = value; }
        }

        public string SRA
        {
            get { return callSRA; }
            set { callSRA = value; }
        }

        public string CallReason
        {
            get { return callReason; }
            set { callReason = value; }
        }

        public string CallReasonDesc
        {
            get { return callReasonDesc; }
            set { callReasonDesc = value; }
        }

        public string ServiceArea
        {
            get { return callServiceArea; }
            set { callServiceArea = value; }
        }

        public DateTime CallUnitCleared
        {
            get { return callUnitCleared; }
            set { callUnitCleared = value; }
        }

        /// <summary>
        /// A list given to the setter replaces the current one without copying, and null is
        /// accepted, after which Units returns null.
        /// </summary>
        public List<Unit> Units
        {
            get { return units; }
            set { units = value; }
        }
    }
}
