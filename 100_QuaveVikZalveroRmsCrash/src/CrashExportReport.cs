/*
 * Bundles a crash report with its agency name, ORI, case number and a generation timestamp for
 * export, taking those values from the report when built from one.
 */
using System;
using QuaveVik.Zalvero.DataObjects;
using QuaveVik.Zalvero.Rms.Crash.Objects;

namespace QuaveVik.Zalvero.Rms.Crash
{
	public class CrashExportReport
	{
		private DateTime _generatedDate;
		private CrashReport _crashReport;
		private string _agencyORI;
		private string _agencyName;
		/// <summary>
		/// Defaults to empty so a parameterless instance has an empty case number, while the agency
		/// fields stay null.
		/// </summary>
		private string _caseNumber = string.Empty;

		public DateTime GeneratedDateTime
		{
			get { return _generatedDate; }
			set { _generatedDate = value; }
		}

		public CrashReport CrashReport
		{
			get { return _crashReport; }
			set { _crashReport = value; }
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

		public CrashExportReport()
		{
		}

		/// <summary>
		/// The crash argument must not be null, since its properties are read here; later changes
		/// to those properties are not mirrored in this object.
		/// </summary>
		public CrashExportReport(CrashReport crash)
		{
			// Local time, not UTC.
			_generatedDate = DateTime.Now;
			_crashReport = crash;
			_agencyName = crash.AgencyName;
			_agencyORI = crash.AgencyORI;
			_caseNumber = crash.CaseNumber;
		}
	}
}
