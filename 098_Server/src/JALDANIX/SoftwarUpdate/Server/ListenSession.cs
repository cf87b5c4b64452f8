using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using QuaveVik.Zalvero.MobileUpdate.Library;
using QuaveVik.Zalvero.MobileUpdate.Library.Threading;

namespace JALDANIX.SoftwarUpdate.Server
{
	/// <summary>
	/// Server side of one update client's session, the counterpart of the client's ClientSession.
	/// The first message is the client's registration id (in the clear), which keys the crypto; the first
	/// encrypted message must then be a TIMEREQ, else the client holds the wrong key and is refused.
	/// Requests: TIMEREQ folder (timestamps of it and its subfolders), LIST|folder (its files),
	/// name|skip (a file of the listed folder from byte skip, in parts of the block length),
	/// D0NE folder, ALL DONE.  Progress goes to the form's list view through ListUpdateDelegate.
	/// </summary>
	public class ListenSession
	{
		/// <summary>
		/// List view update: index is the column, or 100 (authenticated, val = registration id),
		/// 66 (download complete, val = registration id); val "COMPLETE" ends the session.
		/// </summary>
		public delegate void ListUpdateDelegate(ListViewItem item, int index, string val, object state);

		/// Base folder of the update files, ending in a backslash
		public static string Base = "";
		/// Registration id, stored by the form once the session is authenticated
		public string m_RegID;
		private ListViewItem m_ListItem;
		public ListViewItem ListItem
		{
			get { return m_ListItem; }
		}

		private ListUpdateDelegate UserCallback;
		private ServerConnection m_connection;
		private Crypto m_crypto;
		private ThreadQueue m_ThreadQueue;
		private Log Logging;
		private int m_BlockLength;
		private string m_RegistrationID;
		private bool m_Authenticated = false;
		private bool m_SentFiles = false;
		private bool m_Ended = false;
		private string m_Folder = "";
		private AutoResetEvent m_SendDone = new AutoResetEvent(false);
		private bool m_SendSuccess;
		private const char ASC_FS = (char)31;
		private const char ASC_GROUPEND = (char)6;
		private const string THREAD_QUEUE_NAME = @"ListenSession";
		// placeholder key material, the same as the client's
		private static byte[] inkey = new byte[128];
		private static byte[] outkey = new byte[128];
		// positions in the key material of the 32 key bytes, as the client picks them
		private static int[] KeyPositions = {111, 23, 99, 21, 3, 122, 121, 44, 74, 93, 37, 31, 97, 1, 69, 109,
			127, 12, 19, 103, 19, 40, 80, 85, 61, 6, 115, 76, 100, 108, 16, 53};

		public ListenSession(Socket s, ListUpdateDelegate cb, ListViewItem item, Log logging, int blockLength)
		{
			UserCallback = cb;
			m_ListItem = item;
			Logging = logging;
			m_BlockLength = blockLength;
			m_ThreadQueue = new ThreadQueue(new ThreadQueue.CheckMethod(this.ProcessMsg), new ThreadQueue.ErrorHandler(this.QueueError));
			m_ThreadQueue.SetName(THREAD_QUEUE_NAME);
			// the client sends in large transfer mode (7-byte headers) from its first message on
			m_crypto = new Crypto();
			m_crypto.SetLargeTransferMode(blockLength);
			UserCallback(m_ListItem, 1, ((IPEndPoint)s.RemoteEndPoint).Address.ToString(), this);
			UserCallback(m_ListItem, 2, DateTime.Now.ToString(), this);
			m_connection = new ServerConnection(Logging, m_crypto, new Connection.ErrorDelegate(ConnectionErrorCallback));
			m_connection.Connect(s, new Connection.ReceiveCallbackDelegate(MessageCallback), new Connection.StatusDelegate(StatusCallback), this);
		}

		/// <summary>
		/// Releases the connection and the message queue; safe to call more than once.
		/// </summary>
		public void End()
		{
			m_Ended = true;
			if (m_connection != null)
			{
				m_connection.Release();
				m_connection = null;
			}
			if (m_ThreadQueue != null)
			{
				m_ThreadQueue.Release();
				m_ThreadQueue = null;
			}
		}

		private void ConnectionErrorCallback(string sError)
		{
			Logging.Send(Log.Level.CRITICAL, sError);
		}

		private void MessageCallback(byte[] buff, object state)
		{
			m_ThreadQueue.AddToQueue(buff);
		}

		private void StatusCallback(Connection.Status s, object state)
		{
			if (s == Connection.Status.CONNECTED)
			{
				UserCallback(m_ListItem, 4, "Connected", this);
			}
			else if (s == Connection.Status.DISCONNECTED)
			{
				WrapUp("Disconnected");
			}
		}

		private void QueueError(Exception e)
		{
			if (e.Message != THREAD_QUEUE_NAME + " closed.")
			{
				Logging.Send(Log.Level.CRITICAL, "ThreadQueue error: " + e.ToString());
				WrapUp("Failed: " + e.Message);
			}
		}

		private void ProcessMsg(object message)
		{
			try
			{
				if (m_Ended)
				{
					return;
				}
				if (GlobalFuncs.StopProcessing)
				{
					WrapUp("Server stopped");
					return;
				}
				if (m_RegistrationID == null)
				{
					m_RegistrationID = m_crypto.Uncompress((byte[])message);
					m_crypto.SetKeys(Key(outkey), Key(inkey), m_RegistrationID);
					return;
				}
				string msg = m_crypto.Decrypt((byte[])message);
				if (!m_Authenticated)
				{
					if (msg.IndexOf("TIMEREQ") != 0)
					{
						Logging.Send(Log.Level.MEDIUM, "Checksum fail (wrong key) regid=" + m_RegistrationID);
						WrapUp("Checksum fail");
						return;
					}
					m_Authenticated = true;
					UserCallback(m_ListItem, 100, m_RegistrationID, this);
				}
				if (msg.IndexOf("TIMEREQ") == 0)
				{
					SendTimeStamps(msg.Substring(7));
				}
				else if (msg.IndexOf("LIST|") == 0)
				{
					SendFileList(msg.Substring(5));
				}
				else if (msg.IndexOf("D0NE") == 0)
				{
					UserCallback(m_ListItem, 4, "Done " + msg.Substring(4), this);
				}
				else if (msg == "ALL DONE")
				{
					if (m_SentFiles)
					{
						UserCallback(m_ListItem, 66, m_RegistrationID, this);
					}
					WrapUp("Complete");
				}
				else
				{
					SendFile(msg);
				}
			}
			catch (Exception e)
			{
				Logging.Send(Log.Level.CRITICAL, "ListenSession: " + e.ToString());
				WrapUp("Failed: " + e.Message);
			}
		}

		/// <summary>
		/// Answers "folder,timestamp;folder,timestamp" for the folder and all its subfolders.
		/// All the shared folders are one tree, Base\Shared, whatever agency follows "Shared".
		/// </summary>
		private void SendTimeStamps(string folder)
		{
			UserCallback(m_ListItem, 0, folder, this);
			if (folder.IndexOf("Shared") == 0)
			{
				folder = "Shared";
			}
			StringBuilder reply = new StringBuilder();
			AddTimeStamps(reply, folder);
			Send(reply.ToString());
		}

		/// A folder's timestamp is the latest write time of the folder and its files
		private void AddTimeStamps(StringBuilder reply, string folder)
		{
			DirectoryInfo dir = new DirectoryInfo(UnderBase(folder));
			DateTime time = dir.LastWriteTime;
			foreach (FileInfo file in dir.GetFiles())
			{
				if (file.LastWriteTime > time)
				{
					time = file.LastWriteTime;
				}
			}
			reply.Append((reply.Length > 0 ? ";" : "") + folder + "," + time.Ticks);
			foreach (DirectoryInfo sub in dir.GetDirectories())
			{
				AddTimeStamps(reply, folder + "\\" + sub.Name);
			}
		}

		/// <summary>
		/// Answers "name(FS)timestamp" per file, separated by ASC_GROUPEND, or "N0 files".
		/// </summary>
		private void SendFileList(string folder)
		{
			StringBuilder list = new StringBuilder();
			foreach (FileInfo file in new DirectoryInfo(UnderBase(folder)).GetFiles())
			{
				if (list.Length > 0)
				{
					list.Append(ASC_GROUPEND);
				}
				list.Append(file.Name + ASC_FS + file.LastWriteTime.Ticks);
			}
			m_Folder = folder;
			UserCallback(m_ListItem, 4, "Listed " + folder, this);
			Send(list.Length > 0 ? list.ToString() : "N0 files");
		}

		/// <summary>
		/// Sends the file "name|skip" of the listed folder from byte skip, one block at a time:
		/// "name|sent|length(FS)data" while parts remain, "name(FS)data" for the last.
		/// </summary>
		private void SendFile(string request)
		{
			string[] parts = request.Split('|');
			string name = parts[0];
			UserCallback(m_ListItem, 4, "Sending " + m_Folder + "\\" + name, this);
			using (FileStream fs = new FileStream(UnderBase(m_Folder + "\\" + name), FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				fs.Position = Math.Min(Convert.ToInt64(parts[1]), fs.Length);
				byte[] block = new byte[m_BlockLength];
				do
				{
					int len = fs.Read(block, 0, block.Length);
					string head = name + (fs.Position < fs.Length ? "|" + fs.Position + "|" + fs.Length : "") + ASC_FS;
					byte[] msg = new byte[head.Length + len];
					Encoding.UTF8.GetBytes(head, 0, head.Length, msg, 0);
					Buffer.BlockCopy(block, 0, msg, head.Length, len);
					m_connection.Send(m_crypto.EncryptBinary(msg), new Connection.SendCallbackDelegate(SendCallback), null);
					m_SendDone.WaitOne();
					if (!m_SendSuccess)
					{
						return;
					}
				} while (fs.Position < fs.Length);
			}
			m_SentFiles = true;
		}

		private void SendCallback(bool success, object state)
		{
			m_SendSuccess = success;
			m_SendDone.Set();
		}

		private void Send(string text)
		{
			m_connection.Send(m_crypto.Encrypt(text), null, null);
		}

		/// <summary>
		/// Ends the session once: end time, status, then COMPLETE, on which the form removes it.
		/// </summary>
		private void WrapUp(string status)
		{
			lock (this)
			{
				if (m_Ended)
				{
					return;
				}
				m_Ended = true;
			}
			UserCallback(m_ListItem, 3, DateTime.Now.ToString(), this);
			UserCallback(m_ListItem, 4, status, this);
			UserCallback(m_ListItem, 0, "COMPLETE", this);
		}

		/// A path the client names must stay under Base: no drive and no ".." part
		private static string UnderBase(string path)
		{
			foreach (string part in path.Split(new char[] {'\\', '/'}))
			{
				if (part.IndexOf(':') != -1 || (part.Trim().Length > 1 && part.Trim().Trim('.').Length == 0))
				{
					throw new Exception("Not under the base folder: " + path);
				}
			}
			return Base + path;
		}

		private static byte[] Key(byte[] material)
		{
			byte[] key = new byte[KeyPositions.Length];
			for (int i = 0; i < key.Length; i++)
			{
				key[i] = material[KeyPositions[i]];
			}
			return key;
		}
	}
}
