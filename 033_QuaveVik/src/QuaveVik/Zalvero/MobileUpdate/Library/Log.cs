/*
 * Writes framed, timestamped messages to an append-mode log file, drops messages below a minimum
 * severity, and blanks any message containing a registered confidential string. Initialize opens
 * the file and must run before Send, and Send does nothing while Enabled is false. When the file
 * passes MaxSize it is renamed with a file-time suffix, a fresh file is opened, and old archives
 * are purged. The last-message time is static, so all instances share one clock.
 */
using System;
using System.IO;

namespace QuaveVik.Zalvero.MobileUpdate.Library
{
	/// <summary>
	/// This is a logging class that observes INCIDENT_MESSAGE static logging conventions
	/// </summary>
	public class Log
	{
		public enum Level
		{
			CRITICAL=0,
			MEDIUM=1,
			LOW=2
		}

		public bool Enabled = false;
		public char StartChar = System.Convert.ToChar(2);
		public char EndChar = System.Convert.ToChar(3);
		public long MaxSize = 20000000;
		public const string DATE_FORMAT = "M/d/yyyy H:mm:ss.fff";
		private long m_lDaysToKeepInArchive = 365000;

		#region static members
		private static string[] m_confidentialStrings = null;
		public static void SetConfidentialStrings(string[] confidentialStrings)
		{
			// Null, empty or a single blank entry leaves any earlier list in place, so this call
			// cannot clear the list.
			if(confidentialStrings == null || confidentialStrings.Length==0)
				return;
			if(confidentialStrings.Length==1 && confidentialStrings[0].Trim() == string.Empty)
				return;
			m_confidentialStrings = confidentialStrings;
		}

		private static string m_sLastMsgTime;
		private static DateTime m_dLastMsgTime;
		/// <summary>
		/// Starts the shared last-message time at DateTime.MinValue so the first Send takes the
		/// current clock.
		/// </summary>
		static Log(){
			DateTime now = DateTime.MinValue;
			m_sLastMsgTime = now.ToString(DATE_FORMAT);
			m_dLastMsgTime = DateTime.MinValue;
		}
		#endregion

		#region individual members

		public delegate void Display(string text);
		public void InstallDisplay( Display d )
		{
			displayCallback = d;
		}

		private StreamWriter sr;
		private string filename;
		private Level minimum;
		private Display displayCallback;

		/// <summary>
		/// Constructor, keeps archived logs for 365000 days
		/// </summary>
		public Log() : this(365000)
		{
		}

		public Log( long DaysToKeepInArchive )
		{
			m_lDaysToKeepInArchive = DaysToKeepInArchive;
		}

		/// <summary>
		/// initialize the log
		/// </summary>
		/// <param name="fileName">log file name</param>
		/// <param name="minimumLevel">minimum level of messages to be logged</param>
		public void Initialize(string fileName, Level minimumLevel)
		{
			filename = fileName;
			minimum = minimumLevel;
			// Append mode keeps earlier entries across restarts; AutoFlush pushes each line to
			// disk at once.
			sr = new StreamWriter(filename, true);
			sr.AutoFlush = true;
			AutoDeleteArchiveFiles();
		}

		/// <summary>
		/// Close the log
		/// </summary>
		public void CloseLog()
		{
			sr.BaseStream.Close();
		}

		/// <summary>
		/// Purges archives: any other file whose name starts with the log's name, such as
		/// app.log.123 beside app.log, is deleted once its last write is older than the keep
		/// period. The live file is skipped.
		/// </summary>
		private void AutoDeleteArchiveFiles()
		{
			FileInfo logFile = new FileInfo(filename);
			DirectoryInfo dir = logFile.Directory;
			FileInfo[] fia = dir.GetFiles();
			foreach(FileInfo fi in fia)
			{
				if(fi.Name.IndexOf(logFile.Name) == 0)
				{
					if(fi.Name != logFile.Name)
					{
						if(fi.LastWriteTime.AddDays(m_lDaysToKeepInArchive) < DateTime.Now)
						{
							fi.Delete();
						}
					}
				}
			}
		}

		/// <summary>
		/// logs a message
		/// </summary>
		/// <param name="l">level of the message to log</param>
		/// <param name="s">message to log</param>
		public void Send(Level l, string s )
		{
			lock(this)
			{
				if(!Enabled)
					return;

				//if the level of the message is higher priority ( has the lower number value)
				if( l.CompareTo(minimum) <= 0 )
				{
					DateTime now = DateTime.Now;
					// Keeps timestamps strictly increasing. If the clock has not passed the last
					// message, the stored time moves on by 1 ms instead. For example, two messages
					// read at .500 get .500 and .501.
					if(now <= m_dLastMsgTime)
					{
						m_dLastMsgTime = m_dLastMsgTime.AddMilliseconds(1);
						m_sLastMsgTime = m_dLastMsgTime.ToString(DATE_FORMAT);
					}
					else
					{
						m_dLastMsgTime = now;
						m_sLastMsgTime = now.ToString(DATE_FORMAT);
					}

					if(m_confidentialStrings != null)
					{
						foreach(string confidential in m_confidentialStrings)
						{
							// A match anywhere in the text replaces the whole message, so the
							// confidential text reaches neither the file nor the display.
							if(s.IndexOf(confidential)!=-1)
							{
								s = "This message contains confidential information, therefore cannot be logged.";
								break;
							}
						}
					}

					// StartChar and EndChar (characters 2 and 3 by default) bracket each entry,
					// which holds a timestamp banner and the level name.
					s = StartChar.ToString() + "====== " + m_sLastMsgTime + " ======\r\n" + l.ToString() + ":\r\n" + s + EndChar.ToString();
				
					try
					{
						sr.WriteLine(s);
					}
					catch
					{
						// On a failed write the writer is reopened, but this message is not
						// written again.
						sr.BaseStream.Close();
						sr = new StreamWriter(filename, true);
						sr.AutoFlush = true;
					}

					// rename current log
					string newFileName = "";
					// If the rename fails, the exception is swallowed and a writer is reopened on
					// the same, still large, file.
					if(sr.BaseStream.Length > MaxSize)
					{
						sr.Close();
					
						try
						{
							FileInfo fileInfo = new FileInfo(filename);

							newFileName = filename + "." + System.DateTime.Now.ToFileTime().ToString();
							
							fileInfo.MoveTo(newFileName);
						}
						catch(Exception)
						{
						}

						sr = new StreamWriter(filename, true);
						sr.AutoFlush = true;
						AutoDeleteArchiveFiles();
					}

					// write to display callback
					if( displayCallback != null )
					{
						// The callback gets the framed text, delimiters included, and runs while
						// the lock is held.
						displayCallback( s );
					}
				}
			}
		}
		#endregion
	}
}
