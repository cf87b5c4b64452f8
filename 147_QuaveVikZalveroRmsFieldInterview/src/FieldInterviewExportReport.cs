/*
 * Wraps a field interview report for export, with a generation timestamp and its own copies of the
 * report's agency ORI, agency name and case number, all exposed as settable properties.
 */
using QuaveVik.Zalvero.Rms.FieldInterview.Objects;
using System;

namespace QuaveVik.Zalvero.Rms.FieldInterview
{
    public class FieldInterviewExportReport
    {
        private DateTime _generatedDate;
        private string _agencyORI = String.Empty;
        private string _agencyName = String.Empty;
        private string _caseNumber = String.Empty;

        private FieldInterviewReport _fieldInterviewReport;

        /// <summary>
        /// Leaves the report null, the strings empty and the generated date at DateTime.MinValue
        /// until the setters are used.
        /// </summary>
        public FieldInterviewExportReport()
        {

        }

        public FieldInterviewExportReport(FieldInterviewReport fieldInterview)
        {
            // Stamps local time, not UTC. The three header values are copied once, so later edits
            // to the report and these properties never sync; a null report throws at the first
            // dereference.
            _generatedDate = DateTime.Now;
            _fieldInterviewReport = fieldInterview;
            _agencyName = fieldInterview.AgencyName;
            _agencyORI = fieldInterview.AgencyORI;
            _caseNumber = fieldInterview.CaseNumber;
        }

        public DateTime GeneratedDateTime
        {
            get { return _generatedDate; }
            set { _generatedDate = value; }
        }

        public FieldInterviewReport FieldInterviewReport
        {
            get { return _fieldInterviewReport; }
            set { _fieldInterviewReport = value; }
        }

        public string AgencyORI
        {
            get { return _agencyORI; }
            set { _agencyORI = value; }
        }

        public string AgencyName
        {
            get { return _agencyName; }
            set { _agencyName = value; }
        }

        public string CaseNumber
        {
            get { return _caseNumber; }
            set { _caseNumber = value; }
        }
    }
}
