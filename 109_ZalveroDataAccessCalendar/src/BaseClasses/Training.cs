/*
 * Holds one training course with its attendee list, plus a separate set of single-attendee fields
 * and a jurisdiction. Nothing ties the two attendee forms together: AttendeeID, AttendeeName and
 * AttendeeCode neither read from nor write to Attendees. The constructor only creates the empty
 * list.
 */
using System;
using System.Collections.Generic;

namespace Zalvero.DataAccess.Calendar.BaseClasses
{
    public class Training
    {
        private List<Attendee> attendees;
        private DateTime courseStart;
        private string courseNumber = "";
        private string courseCategory = "";
        private string courseSubCategory = "";
        private string courseTitle = "";
        private string coursePlace = "";
        /// <summary>
        /// Credits and hours are strings, so any numeric check or sum has to parse them first.
        /// </summary>
        private string courseCredits = "";
        private string courseHours = "";
        private DateTime courseRefresherDate;
        /// <summary>
        /// False until set; no member derives it from the attendee list.
        /// </summary>
        private bool courseCertificatesIssued;
        /// <summary>
        /// Stored separately from CourseStart; nothing compares the two, and each reads
        /// DateTime.MinValue until set.
        /// </summary>
        private DateTime scheduledDate;
        /// <summary>
        /// These three start null, unlike the course strings above, which start empty; jurisdiction
        /// below also starts null.
        /// </summary>
        private string attendeeID;            
        private string attendeeName;
        private string attendeeCode;

        private string jurisdiction;

        public Training()
        {
            attendees = new List<Attendee>();
        }

        /// <summary>
        /// Returns the live list, so changes made through it persist on this object; a setter value
        /// is stored as given, including null.
        /// </summary>
        public List<Attendee> Attendees
        {
            get { return attendees; }
            set { attendees = value; }
        }

        public DateTime CourseStart
        {
            get { return courseStart; }
            set { courseStart = value; }
        }

        public string CourseNumber
        {
            get { return courseNumber; }
            set { courseNumber = value; }
        }

        public string CourseCategory
        {
            get { return courseCategory; }
            set { courseCategory = value; }
        }

        public string CourseSubCategory
        {
            get { return courseSubCategory; }
            set { courseSubCategory = value; }
        }

        public string CourseTitle
        {
            get { return courseTitle; }
            set { courseTitle = value; }
        }

        public string CoursePlace
        {
            get { return coursePlace; }
            set { coursePlace = value; }
        }

        public string CourseCredits
        {
            get { return courseCredits; }
            set { courseCredits = value; }
        }

        public string CourseHours
        {
            get { return courseHours; }
            set { courseHours = value; }
        }

        public DateTime CourseRefresherDate
        {
            get { return courseRefresherDate; }
            set { courseRefresherDate = value; }
        }

        public bool CourseCertificatesIssued
        {
            get { return courseCertificatesIssued; }
            set { courseCertificatesIssued = value; }
        }

        public DateTime ScheduledDate
        {
            get { return scheduledDate; }
            set { scheduledDate = value; }
        }

        public string AttendeeID
        {
            get { return attendeeID; }
            set { attendeeID = value; }
        }

        public string AttendeeName
        {
            get { return attendeeName; }
            set { attendeeName = value; }
        }

        public string AttendeeCode
        {
            get { return attendeeCode; }
            set { attendeeCode = value; }
        }

        public string Jurisdiction
        {
            get { return jurisdiction; }
            set { jurisdiction = value; }
        }
    }
}
