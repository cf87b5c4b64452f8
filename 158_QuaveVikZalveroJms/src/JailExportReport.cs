/*
 * Holds a jail report together with its generation time and the agency name, agency ORI and case
 * number that identify the export.
 */
using QuaveVik.Zalvero.Jms.Objects;

namespace QuaveVik.Zalvero.Jms
{
	public class JailExportReport
	{
		#region Public Properties
		public System.DateTime GeneratedDateTime
		{
			get { return _generatedDate; }
			set { _generatedDate = value; }
		}

		public JailReport JailReport
		{
			get { return _jailReport; }
			set { _jailReport = value; }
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
		#endregion

		#region Protected and Private Fields
		private System.DateTime _generatedDate;
		private JailReport _jailReport;
		private string _agencyORI = string.Empty;
		private string _agencyName = string.Empty;
		private string _caseNumber = string.Empty;
		#endregion

		#region Constructors
		public JailExportReport()
		{
		}
		/// <summary>
		/// Copies the agency and case fields from the report once, so later changes to the report
		/// are not reflected here, and stamps local time. The parameterless constructor leaves the
		/// date at its default and the strings empty.
		/// </summary>
		public JailExportReport(JailReport jailReport)
		{
			_generatedDate = System.DateTime.Now;
			_jailReport = jailReport;
			_agencyName = jailReport.AgencyName;
			_agencyORI = jailReport.AgencyORI;
			_caseNumber = jailReport.CaseNumber;
		}
		#endregion
	}
}
