/*
 * Holds one course as settable properties plus a list of Attendee records, and does no work beyond
 * creating that empty list in the constructor. Every string field starts as an empty string rather
 * than null. The two DateTime fields start at DateTime.MinValue and the bool at false.
 */
using System;
using System.Collections.Generic;

namespace Zalvero.DataAccess.Calendar.BaseClasses
{
    public class Course
    {
        /// <summary>
        /// Created in the constructor, so a new Course can take Add calls at once; the public
        /// setter can still replace it with another list or with null.
        /// </summary>
        private List<Attendee> attendees;
        private DateTime courseStart;
        private string courseNumber = "";
        private string courseCategory = "";
        private string courseSubCategory = "";
        private string courseTitle = "";
        private string coursePlace = "";
        private string courseStreetAddress = "";
        private string courseCityStateZip = "";
        private string courseAgency = "";
        private string courseInstructor = "";
        /// <summary>
        /// Credits and hours are kept as strings, so no numeric range or format is enforced, and
        /// any arithmetic on them needs a parse first.
        /// </summary>
        private string courseCredits = "";
        private string courseStateNum = "";
        private string courseHours = "";
        /// <summary>
        /// Has no nullable form, so a course whose refresher date was never set still reports
        /// DateTime.MinValue here.
        /// </summary>
        private DateTime courseRefresherDate;
        private bool courseCertificatesIssued;

        public Course()
        {
            attendees = new List<Attendee>();
        }

        /// <summary>
        /// Returns the live list, not a copy: adding or removing through the getter changes this
        /// Course, and a list passed to the setter is shared with whoever passed it.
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

        public string CourseStreetAddress
        {
            get { return courseStreetAddress; }
            set { courseStreetAddress = value; }
        }

        public string CourseCityStateZip
        {
            get { return courseCityStateZip; }
            set { courseCityStateZip = value; }
        }

        public string CourseAgency
        {
            get { return courseAgency; }
            set { courseAgency = value; }
        }

        public string CourseInstructor
        {
            get { return courseInstructor; }
            set { courseInstructor = value; }
        }

        public string CourseCredits
        {
            get { return courseCredits; }
            set { courseCredits = value; }
        }

        public string CourseStateNum
        {
            get { return courseStateNum; }
            set { courseStateNum = value; }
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
    }
}
