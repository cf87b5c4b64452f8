/*
 * Holds one log event as a row for the sqlite-net ORM. The event is either a plain message, an
 * exception serialized to JSON, or a transmission with its request, response, timing and status.
 * Every property setter stores the value and raises PropertyChanged only when the new value
 * differs from the stored one, so assigning an equal value raises nothing. ToString picks one of
 * these shapes to render. CensorTransmission masks transmission bodies through the same setters,
 * so masking notifies listeners too.
 */
using BELVANIX.Logging.Data;
using BELVANIX.REST;
using Newtonsoft.Json;
using SQLite;
using System;
using System.Collections.Concurrent;
using System.ComponentModel;

namespace BELVANIX.Logging.Data
{
	/// <summary>
	/// Represents a log-event record.
	/// </summary>
	public class Log : INotifyPropertyChanged
	{
		/// <summary>
		/// SQLite assigns Id on insert because of AutoIncrement. As primary key, it is what
		/// sqlite-net matches when a Log object is deleted.
		/// </summary>
		private int m_id; [PrimaryKey, AutoIncrement] public int Id { get { return m_id; } set { if (m_id != value) { m_id = value; Change(); } } }

		/// <summary>
		/// Nullable, so a record may be stored without a time. The index serves queries that filter
		/// by time, such as selecting logs older than a cutoff.
		/// </summary>
		private DateTime? m_timeOfLog; [Indexed] public DateTime? TimeOfLog { get { return m_timeOfLog; } set { if (m_timeOfLog != value) { m_timeOfLog = value; Change(); } } }

		private LogMessageSeverity m_severity; public LogMessageSeverity Severity { get { return m_severity; } set { if (m_severity != value) { m_severity = value; Change(); } } }

		private string m_errorCode; public string ErrorCode { get { return m_errorCode; } set { if (m_errorCode != value) { m_errorCode = value; Change(); } } }

		private string m_message; public string Message { get { return m_message; } set { if (m_message != value) { m_message = value; Change(); } } }

		private string m_exceptionType; public string ExceptionType { get { return m_exceptionType; } set { if (m_exceptionType != value) { m_exceptionType = value; Change(); } } }
		private string m_exceptionMessage; public string ExceptionMessage { get { return m_exceptionMessage; } set { if (m_exceptionMessage != value) { m_exceptionMessage = value; Change(); } } }
		private string m_exceptionJSON; public string ExceptionJSON { get { return m_exceptionJSON; } set { if (m_exceptionJSON != value) { m_exceptionJSON = value; Change(); } } }

		private string m_transmissionAPI; public string TransmissionAPI { get { return m_transmissionAPI; } set { if (m_transmissionAPI != value) { m_transmissionAPI = value; Change(); } } }
		private string m_transmissionVerb; public string TransmissionVerb { get { return m_transmissionVerb; } set { if (m_transmissionVerb != value) { m_transmissionVerb = value; Change(); } } }
		private string m_transmissionRequestContent; public string TransmissionRequestContent { get { return m_transmissionRequestContent; } set { if (m_transmissionRequestContent != value) { m_transmissionRequestContent = value; Change(); } } }
		private bool m_transmissionIsError; public bool TransmissionIsError { get { return m_transmissionIsError; } set { if (m_transmissionIsError != value) { m_transmissionIsError = value; Change(); } } }
		private string m_transmissionDescriptor; public string TransmissionDescriptor { get { return m_transmissionDescriptor; } set { if (m_transmissionDescriptor != value) { m_transmissionDescriptor = value; Change(); } } }
		private Types.TransmissionDirection m_transmissionDirection; public Types.TransmissionDirection TransmissionDirection { get { return m_transmissionDirection; } set { if (m_transmissionDirection != value) { m_transmissionDirection = value; Change(); } } }

		private string m_transmissionResponseContent; public string TransmissionResponseContent { get { return m_transmissionResponseContent; } set { if (m_transmissionResponseContent != value) { m_transmissionResponseContent = value; Change(); } } }
		private long m_transmissionTimeMilliseconds; public long TransmissionTimeMilliseconds { get { return m_transmissionTimeMilliseconds; } set { if (m_transmissionTimeMilliseconds != value) { m_transmissionTimeMilliseconds = value; Change(); } } }
		/// <summary>
		/// Indexed, like TimeOfLog and LoggingContext, so lookups by status code can use an index.
		/// </summary>
		private int m_transmissionStatusCode; [Indexed] public int TransmissionStatusCode { get { return m_transmissionStatusCode; } set { if (m_transmissionStatusCode != value) { m_transmissionStatusCode = value; Change(); } } }
		private string m_transmissionStatusText; public string TransmissionStatusText { get { return m_transmissionStatusText; } set { if (m_transmissionStatusText != value) { m_transmissionStatusText = value; Change(); } } }


		private bool m_isTransmission; public bool IsTransmission { get { return this.m_isTransmission; } set { if (this.m_isTransmission != value) { this.m_isTransmission = value; Change(); } } }

		private long m_timeMs; public long TimeMs { get { return m_timeMs; } set { if (m_timeMs != value) { m_timeMs = value; Change(); } } }

		private string m_loggingContext;[Indexed] public string LoggingContext { get { return m_loggingContext; } set { if (m_loggingContext != value) { m_loggingContext = value; Change(); } } }

		private int m_threadId; public int ThreadId { get { return m_threadId; } set { if (m_threadId != value) { m_threadId = value; Change(); } } }

		/// <summary>
		/// Renders by precedence: Message first, then transmission details, then ExceptionJSON, and
		/// otherwise object.ToString. A non-null Message wins even on a transmission record.
		/// </summary>
		public override string ToString()
		{
			if (Message != null)
			{
				return string.Format("[{0}] {1}", Severity.ToString(), Message);
			}
			else if (IsTransmission)
			{
				// Each body is included only if it is non-empty, and the separator appears only
				// when both are present. With TransmissionAPI "orders", request "a" and no
				// response, the result is "[orders] Request: a". With response "b" as well, it
				// becomes "[orders] Request: a | Response: b". A null TransmissionAPI shows the
				// direction's enum name instead.
				var req = string.IsNullOrEmpty(this.TransmissionRequestContent) ? string.Empty : string.Format("Request: {0}", TransmissionRequestContent);
				var resp = string.IsNullOrEmpty(this.TransmissionResponseContent) ? string.Empty : string.Format("Response: {0}", TransmissionResponseContent);
				return string.Format("[{0}] {1}", TransmissionAPI != null ? TransmissionAPI : TransmissionDirection.ToString(), (req == "" || resp == "") ? req + resp : string.Format("{0} | {1}", req, resp));
			}
			else if (ExceptionJSON != null)
			{
				return string.Format("Exception: {0}", ExceptionJSON);
			}
			else
				return base.ToString();
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// CallerMemberName fills propName with the calling property's name, so setters call
		/// Change() with no argument. The null-conditional invoke does nothing when there are no
		/// subscribers.
		/// </summary>
		private void Change([System.Runtime.CompilerServices.CallerMemberName] string propName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propName));
		}

		/// <summary>
		/// Replaces the request and response bodies with a fixed mask but leaves null bodies null,
		/// so ToString still omits absent parts. An empty string is non-null, so it gets masked,
		/// and ToString then includes it.
		/// </summary>
		internal void CensorTransmission()
		{
			if (this.TransmissionRequestContent != null)
			{
				this.TransmissionRequestContent = "********";
			}

			if (this.TransmissionResponseContent != null)
			{
				this.TransmissionResponseContent = "********";
			}
		}
	}
}
