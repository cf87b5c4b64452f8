/*
 * Wraps one WarrantReport for export, together with the time it was generated and the agency ORI,
 * agency name and case number taken from it. The constructor that takes a report fills every field
 * from it. The parameterless one leaves the strings empty and the date at its default, so callers
 * must then set the public properties themselves.
 */
using System;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Rms.Warrant.Objects;

namespace QuaveVik.Zalvero.Rms.Warrant
{
    public class WarrantExportReport
    {
        private DateTime _generatedDate;
        private WarrantReport _warrantReport;

        private string _agencyORI = string.Empty;
        private string _agencyName = string.Empty;
        private string _caseNumber = string.Empty;

        public DateTime GeneratedDateTime
        {
            get { return _generatedDate; }
            set { _generatedDate = value; }
        }

        public WarrantReport WarrantReport
        {
            get { return _warrantReport; }
            set { _warrantReport = value; }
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
        /// Constructor.
        /// </summary>
        public WarrantExportReport()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public WarrantExportReport(WarrantReport warrant)
        {
            // The agency values are copied once here, so later changes to the report's agency
            // fields do not reach this object, while the report itself is kept by reference; a
            // null warrant fails on the first property read.
            _generatedDate = DateTime.Now;
            _warrantReport = warrant;

            _agencyName = warrant.AgencyName;
            _agencyORI = warrant.AgencyORI;
            _caseNumber = warrant.CaseNumber;
        }
    }
}
