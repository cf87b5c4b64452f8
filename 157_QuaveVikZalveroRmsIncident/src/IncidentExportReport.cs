/*
 * Holds one incident report together with the agency name, agency ORI, case number and time stamp
 * of an export of it. The constructor that takes a report fills every field from that report. The
 * empty constructor leaves the strings empty and the time at its default, so those are set later
 * through the properties.
 */
using System;
using QuaveVik.Zalvero.Rms.Incident.Objects;

namespace QuaveVik.Zalvero.Rms.Incident
{
    public class IncidentExportReport
    {
        public DateTime GeneratedDateTime
        {
            get { return _generatedDate; }
            set { _generatedDate = value; }
        }

        public IncidentReport IncidentReport
        {
            get { return _incidentReport; }
            set { _incidentReport = value; }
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

        private DateTime _generatedDate;

        private IncidentReport _incidentReport;

        private string _agencyORI = string.Empty;

        private string _agencyName = string.Empty;

        private string _caseNumber = string.Empty;

        public IncidentExportReport() 
        {
        }

        /// <summary>
        /// The incident must not be null, because three of its fields are read here. These copies
        /// are taken once, so later changes to the report's agency or case fields do not show up in
        /// this object.
        /// </summary>
        public IncidentExportReport(IncidentReport incident)
        {
            // The stamp is local time.
            _generatedDate = DateTime.Now;
            _incidentReport = incident;
            _agencyName = incident.AgencyName;
            _agencyORI = incident.AgencyORI;
            _caseNumber = incident.CaseNumber;
        }
    }
}
