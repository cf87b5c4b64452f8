using System;
using QuaveVik.Zalvero.Rms.Arrest.Objects;

namespace QuaveVik.Zalvero.Rms.Arrest
{
    public class ArrestExportReport
    {
        /// <summary>
        /// get or sets date report was generated.
        /// </summary>
        public DateTime GeneratedDateTime
        {
			get
			{
				return _generatedDate;
			}
			set
			{
				_generatedDate = value;
			}
		}
        /// <summary>
        /// Gets or sets Arrest
        /// </summary>
        public ArrestReport ArrestReport
        {
			get
			{
				return _arrestReport;
			}
			set
			{
				_arrestReport = value;
			}
		}
        /// <summary>
        /// Gets or sets AgencyORI
        /// </summary>
        public string AgencyORI
        {
			get
			{
				return _agencyORI;
			}
			set
			{
				_agencyORI = value;
			}
		}
        /// <summary>
        /// Gets or sets AgencyName
        /// </summary>
        public string AgencyName
        {
			get
			{
				return _agencyName;
			}
			set
			{
				_agencyName = value;
			}
		}
        /// <summary>
        /// get or sets CaseNumber
        /// </summary>
        public string CaseNumber
        {
			get
			{
				return _caseNumber;
			}
			set
			{
				_caseNumber = value;
			}
		}
    #region "Fields"
        /// <summary>
        /// Strings start empty, so the parameterless constructor leaves them empty rather than
        /// null, while GeneratedDateTime stays DateTime.MinValue and ArrestReport stays null until
        /// set.
        /// </summary>
        private string _agencyORI = string.Empty;
        private string _agencyName = string.Empty;
        private string _caseNumber = string.Empty;
        private DateTime _generatedDate;
        private ArrestReport _arrestReport;
    #endregion
        /// <summary>
        /// Constructor
        /// </summary>
        public ArrestExportReport()
        {
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public ArrestExportReport(ArrestReport arrest)
        {
            // Local time, not UTC, taken when the snapshot is built.
            GeneratedDateTime = DateTime.Now;
            ArrestReport = arrest;
            // arrest must not be null or this throws. These values are read once, so later changes
            // on the report do not reach the snapshot.
            AgencyName = arrest.AgencyName;
            AgencyORI = arrest.AgencyORI;
            CaseNumber = arrest.CaseNumber;
        }
    }
}
