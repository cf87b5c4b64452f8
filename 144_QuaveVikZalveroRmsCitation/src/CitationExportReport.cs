/*
 * Wraps a CitationReport for export, together with the agency name, ORI and case number copied
 * from it and the time the wrapper was created.
 */
using System;
using QuaveVik.Zalvero.Rms.Citation.Objects;

namespace QuaveVik.Zalvero.Rms.Citation
{
    public class CitationExportReport
    {
        private DateTime _generatedDate;
        private CitationReport _citationReport;
        private string _agencyORI = string.Empty;
        private string _agencyName = string.Empty;
        private string _caseNumber = string.Empty;


        public DateTime GeneratedDateTime
        {
            get { return _generatedDate; }
            set { _generatedDate = value; }
        }

        public CitationReport CitationReport
        {
            get { return _citationReport; }
            set { _citationReport = value; }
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


        /// <summary>
        /// Leaves the date as DateTime.MinValue, the report null and the three strings empty, for
        /// callers that set the properties afterwards.
        /// </summary>
        public CitationExportReport()
        {

        }

        /// <summary>
        /// The three strings are copied once here, so later assignments to the citation's own
        /// properties are not seen through these properties. A null citation throws on the first
        /// copy.
        /// </summary>
        public CitationExportReport(CitationReport citation)
        {
            // Uses local time from DateTime.Now, not UTC.
            this._generatedDate = DateTime.Now;
            this._citationReport = citation;
            this._agencyName = citation.AgencyName;
            this._agencyORI = citation.AgencyORI;
            this._caseNumber = citation.CaseNumber;
        }
    }
}
