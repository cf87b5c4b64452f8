/*
 * Runs one update pass of a local application folder tree against a file-update server, using an
 * encrypted connection and a state machine. Start connects. The connect status sends a timestamp
 * request, and each decrypted server reply is queued to a worker thread and dispatched by State to
 * folder, file-list or file handling. Folders whose stored timestamp differs from the server's are
 * listed, and their changed files are requested one at a time, written as .new files, appended
 * chunk by chunk and resumed by byte offset. Progress lives in LocalFiles and LocalFilesDupInfo,
 * which are rewritten beside the executable after each change so an interrupted pass can continue.
 * WrapUp ends the pass once, and End releases the connection and the queue.
 */
using System;
using System.Net.Sockets;
using System.IO;
using System.Collections.Specialized;
using System.Collections.Generic;
using QuaveVik.Zalvero.MobileUpdate.Library;
using QuaveVik.Zalvero.MobileUpdate.Library.Threading;
using System.Windows.Forms;

namespace JALDANIX.SoftwareUpdate.Client
{
	/// <summary>
	/// Client Session 
	/// </summary>
	public class ClientSession
	{
		#region Public Members
		/// <summary>
		/// User delegate
		/// </summary>
		public delegate void UserDelegate(string text);
		#endregion

		#region Properties
		/// <summary>
		/// Is All done bit Sent
		/// </summary>
		public bool AllDoneSent
		{
			get
			{
				// Becomes true only when a connection status arrives after the session has ended;
				// WrapUp clears it just before sending ALL DONE.
				return m_bAllDoneSent;
			}
		}
		/// <summary>
		/// Path of the Root folder/application where VMLaunch is installed
		/// </summary>
		public static string ApplicationPath
		{
			get
			{
				return m_appPath;
			}
			set
			{
				m_appPath=value;
			}
		}

        /// <summary>
        /// Excluded file list
        /// </summary>
        public static StringCollection scExcludedFilesList
        {
            get
            {
                return m_scExcludedFilesList;
            }
            set
            {
                m_scExcludedFilesList = value;
            }
        }
		/// <summary>
		/// Launcher screen busy 
		/// </summary>
		public static bool LauncherIsProcessing
		{
		get
		{
				return m_LauncherIsProcessing;
			}
			set
			{
				m_LauncherIsProcessing = value;
			}	
			
		}

		/// <summary>
		/// Flag to shutdown launcher. Triggered by service
		/// </summary>
		public static bool ShutDownLauncher
		{
		get
		{
			return m_ShutDownLauncher;
		}
		set
		{
			m_ShutDownLauncher = value;
		}	
			
		}
		#endregion
		#region Private Members
		/// <summary>
		/// Local base folder that server folders are mapped into; RequestNextFolder appends the
		/// part of each server folder after RootFolder to it.
		/// </summary>
		private static string m_appPath = "";
        private static StringCollection m_scExcludedFilesList = new StringCollection ();
		/// <summary>
		/// START holds only before Start and ENDED is final, set by WrapUp; nothing returns the
		/// state to START, so an instance runs a single pass.
		/// </summary>
		private enum States {START=0,WAITING_FOR_CONNECT,WAITING_FOR_TIMESTAMP,WAITING_FOR_FILE_LIST,WAITING_FOR_FILE,ENDED};
		private States State;
		private bool m_bAllDoneSent;
		private FileUpdateConnection m_connection;
		private string[] ServerFiles;
		/// <summary>
		/// Keys are either server folder names mapped to the folder timestamp, or full local file
		/// paths mapped to the file timestamp, with ASC_FS plus PARTIAL appended while a download
		/// is incomplete.
		/// </summary>
		private NameValueCollection LocalFiles;
        /// <summary>
        /// Flat list of names and paths recorded by isDup; a full path found here makes isDup
        /// report a duplicate without searching.
        /// </summary>
        private StringCollection LocalFilesDupInfo;
		/// <summary>
		/// FileList.cfg beside the executable holds the STRUCTURE_VERSION line, then alternating
		/// key and value lines of LocalFiles.
		/// </summary>
		private string FileName = Path.GetDirectoryName(Application.ExecutablePath)+"\\FileList.cfg" ;
		public static string FileNameDupInfo = Path.GetDirectoryName(Application.ExecutablePath)+"\\FileListDupInfo.cfg" ;
		/// <summary>
		/// Full local path (CurrentPath plus server name) of the file last requested;
		/// ProcessReceivedFile checks incoming names against it.
		/// </summary>
		private string m_sWaitingFileName;
		/// <summary>
		/// Server timestamp of that file, including its leading ASC_FS separator as cut by
		/// ProcessNextFile.
		/// </summary>
		private string m_sWaitingFileTimeStamp;
		private string RootFolder;
		private string[] Folders;
		private int FolderCount;
		private int CurrentFolder;
		private string CurrentPath;
		private string m_sServerFolder;
		private string m_sServerTimeStamp;
		private string[] TimeStamps;
		/// <summary>
		/// First line of FileList.cfg; GetLocalFiles loads nothing when the stored line differs.
		/// </summary>
		private const string STRUCTURE_VERSION = "1.1";
		private UserDelegate UserCallback;
		private byte [] ikey;
		private byte [] okey;
		private string Server;
		private int Port;
		private Log Logging;
		/// <summary>
		/// Separates a file name from its timestamp in file-list entries, and ends the header of a
		/// file message.
		/// </summary>
		private const char ASC_FS=(char)31;
		/// <summary>
		/// Separates entries in the server's file list.
		/// </summary>
		private const char ASC_GROUPEND =(char)6;
		private const string DELIMITER = "|";
		// This tells (perhaps) we should delete local partially downloaded file, and request it again from the beginning
		private const string PARTIAL="PARTIAL";
		private Crypto m_crypto;
		/// <summary>
		/// Set once any file completes; it selects the final user message and makes ProcessNextFile
		/// write zzzzzfinal.txt.new for each folder finished after that.
		/// </summary>
		private bool GotNewFiles=false;
        /// <summary>
        /// Whether the mapped second-level local folder already holds a file whose name contains
        /// .EXE, as last set by RequestNextFolder; PassTheExeTest reads it.
        /// </summary>
        bool ClientFolderContainsExe=false;
		/// <summary>
		/// The first NOT_CONNECTED status is ignored; only later ones are reported to the user.
		/// </summary>
		private bool InitialConnection=true;
		private ThreadQueue m_ThreadQueue;
		private const string THREAD_QUEUE_NAME = @"ClientSession";
		private static bool m_LauncherIsProcessing = false;
		private static bool m_ShutDownLauncher = false;
		// placeholder key material
		private static byte[] inkey = new byte[128];

		// placeholder key material
		private static byte[] outkey = new byte[128];
		#endregion

		/// <summary>
		/// The destructor should free unmanaged resources
		/// </summary>
		~ClientSession()
		{
			End ();
		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public ClientSession()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="cb">The callback</param>
		/// <param name="logging">The logging subsystem</param>
		public ClientSession(UserDelegate cb, Log logging)
		{	
			if(cb==null)
			{
				throw new Exception("Null callback");
			}
			UserCallback=cb;
			Logging=logging;
			// Each 32-byte key is built by copying chosen bytes of the matching static 128-byte
			// array, and both keys use the same index order.
			ikey=new byte[32];
			okey=new byte[32];
			ikey[0]=inkey[111];
			ikey[1]=inkey[23];
			ikey[2]=inkey[99];
			ikey[3]=inkey[21];
			ikey[4]=inkey[3];
			ikey[5]=inkey[122];
			ikey[6]=inkey[121];
			ikey[7]=inkey[44];
			ikey[8]=inkey[74];
			ikey[9]=inkey[93];
			ikey[10]=inkey[37];
			ikey[11]=inkey[31];
			ikey[12]=inkey[97];
			ikey[13]=inkey[1];
			ikey[14]=inkey[69];
			ikey[15]=inkey[109];
			ikey[16]=inkey[127];
			ikey[17]=inkey[12];
			ikey[18]=inkey[19];
			ikey[19]=inkey[103];
			ikey[20]=inkey[19];
			ikey[21]=inkey[40];
			ikey[22]=inkey[80];
			ikey[23]=inkey[85];
			ikey[24]=inkey[61];
			ikey[25]=inkey[6];
			ikey[26]=inkey[115];
			ikey[27]=inkey[76];
			ikey[28]=inkey[100];
			ikey[29]=inkey[108];
			ikey[30]=inkey[16];
			ikey[31]=inkey[53];
			okey[0]=outkey[111];
			okey[1]=outkey[23];
			okey[2]=outkey[99];
			okey[3]=outkey[21];
			okey[4]=outkey[3];
			okey[5]=outkey[122];
			okey[6]=outkey[121];
			okey[7]=outkey[44];
			okey[8]=outkey[74];
			okey[9]=outkey[93];
			okey[10]=outkey[37];
			okey[11]=outkey[31];
			okey[12]=outkey[97];
			okey[13]=outkey[1];
			okey[14]=outkey[69];
			okey[15]=outkey[109];
			okey[16]=outkey[127];
			okey[17]=outkey[12];
			okey[18]=outkey[19];
			okey[19]=outkey[103];
			okey[20]=outkey[19];
			okey[21]=outkey[40];
			okey[22]=outkey[80];
			okey[23]=outkey[85];
			okey[24]=outkey[61];
			okey[25]=outkey[6];
			okey[26]=outkey[115];
			okey[27]=outkey[76];
			okey[28]=outkey[100];
			okey[29]=outkey[108];
			okey[30]=outkey[16];
			okey[31]=outkey[53];
            

			State = States.START;
		}

		private void ConnectionErrorCallback(string sError)
		{
			
		}
		/// <summary>
		/// Start download of files from the FileUpdate server
		/// </summary>
		/// <param name="server">Server IP address as a string</param>
		/// <param name="port">Server listening port nunber</param>
		/// <param name="folder">The name of the folder (and all its sub-folders) to update</param>
		/// <param name="regid">Registration ID for this client</param>
		/// <param name="localEndpointMask">String to force the client communications to use a specific IP interface (useful if multiple network interfaces are present on the system)</param>
		public void Start(string server,int port,string folder,string regid, string localEndpointMask)
		{
			// Only a fresh instance can start; a session that has reached ENDED throws here.
			if(State != States.START)
			{
				throw new Exception("Bad State!");
			}
			Server=server;
			Port=port;
			RootFolder=folder;
			// Received messages are handled by ProcessMsg on this queue's thread rather than
			// inside the connection's receive callback.
			m_ThreadQueue = new ThreadQueue (new ThreadQueue.CheckMethod (this.ProcessMsg),new ThreadQueue.ErrorHandler (this.QueueError));
			m_ThreadQueue.SetName (@"ClientSession");

			m_crypto=new Crypto();
			m_crypto.NewEncryptionProtocol=true;
			m_crypto.CryptographicAlgorithm = Crypto.CryptographicAlgorithmType.AES;
			m_crypto.SetKeys(ikey,okey,regid);
			m_crypto.SetLargeTransferMode (1500000);   // To match big server sends of about 1,400,000 bytes.

			if (m_connection != null)
			{
				m_connection = null;
			}
			m_connection=new FileUpdateConnection(Logging,m_crypto,	new Connection.ErrorDelegate(ConnectionErrorCallback));

			
			//configure via LocalEndpointMask login param
			if((null != localEndpointMask) && (localEndpointMask.Trim().Length > 0) && (-1 == localEndpointMask.IndexOf("ANY")))
			{
				//set the local endpoint mask to whatever LocalEndpointMask param is.  Throw on bad mask, since this is explicitly passed by the caller.
				m_connection.SetLocalEndpointMask(localEndpointMask,true);
			}

			m_sWaitingFileName="";
			LocalFiles=new NameValueCollection();
			LocalFilesDupInfo = new StringCollection ();
			UserCallback("This client's RegistrationID="+regid);
			// State must be WAITING_FOR_CONNECT before Connect, because StatusCallback rejects a
			// CONNECTED status in any other state.
			State = States.WAITING_FOR_CONNECT;
			m_connection.Connect(regid,
				Server,
				Port,
				new QuaveVik.Zalvero.MobileUpdate.Library.Connection.ReceiveCallbackDelegate(MessageCallback),
				new Connection.StatusDelegate(StatusCallback),
				this,
				90000);
		}

		/// <summary>
		/// A failed send ends the pass as failed, unless the session has already ended.
		/// </summary>
		private void SendCallback(bool success, object state)
		{
			if(State == States.ENDED)
			{
				return;
			}
			if (!success)
			{
                Logging.Send(Log.Level.CRITICAL, "Send Failed");
				WrapUp (false);
			}
		}

		/// <summary>
		/// Connection status drives the start of the protocol: CONNECTED sends the timestamp
		/// request, DISCONNECTED fails the pass, and once ENDED any status only marks AllDoneSent.
		/// </summary>
		private void StatusCallback(Connection.Status s, object state)
		{
			if(State == States.ENDED)
			{
				m_bAllDoneSent = true;
				return;
			}
			if(s == Connection.Status.DISCONNECTED)
			{
				WrapUp(false);
			}
			else if(s == Connection.Status.CONNECTED)
			{
				if(State != States.WAITING_FOR_CONNECT)
				{
                    Logging.Send(Log.Level.CRITICAL, "Bad State - should be WaitingForConnect.");
					WrapUp(false);
					return;
				}
				UserCallback("Connected.");
				// The request carries the full folder name, and only afterwards is a RootFolder
				// starting with Shared cut to Shared. For example, Shared\Data sends
				// TIMEREQShared\Data, but later maps Shared\Data\X to ApplicationPath\Data\X.
				byte [] buff=m_crypto.Encrypt("TIMEREQ"+RootFolder);
				if(RootFolder.IndexOf("Shared")==0)
				{
					RootFolder = "Shared";
				}
				m_connection.Send(buff,new Connection.SendCallbackDelegate(SendCallback),null);
				State = States.WAITING_FOR_TIMESTAMP;
			}
			else if(s == Connection.Status.NOT_CONNECTED)
			{
				if(InitialConnection)
				{
					InitialConnection=false;
				}
				else
				{
					UserCallback(System.DateTime.Now.ToString()+" - Could not acquire connection to the server:"+Server);
					// Clears the busy flag, so the launcher is no longer marked as processing
					// after a failed reconnect.
					LauncherIsProcessing=false;
				}
			}
		}

		private void ProcessTimeStamps(string msg)
		{
			UserCallback("Got timestamp(s) for folder:"+RootFolder+" and its subfolders.");
			//The folder is what is sent back as RootFolder when we did the TIMEREQ into the folder
			GetLocalFiles();
			// Both lists are reloaded from disk here, before RequestNextFolder compares folder
			// timestamps against them.
			GetLocalFilesDupInfo();
			// The reply is folder,timestamp pairs, and splitting on both comma and semicolon gives
			// a flat list. For example, A,t1;A\B,t2 gives four parts and FolderCount 2; an odd
			// trailing part is dropped by the integer division.
			string [] set=msg.Split(new char[]{',',';'});
			FolderCount = set.Length/2;
			Folders = new string[FolderCount];
			TimeStamps = new string[FolderCount];
			for(int i=0;i<FolderCount;i++)
			{
				Folders[i] = set[2*i];
				TimeStamps[i] = set[2*i+1];
			}
			// Always set current folder at the RootFolder
			CurrentFolder = 0;
			RequestNextFolder();
		}

		#region Folder Checking determines CurrentFolder
		/// <summary>
		/// Moves CurrentFolder past folders needing no work and sends LIST for the first that does.
		/// It resumes from CurrentFolder, so each folder is visited once per pass. A folder is
		/// skipped when its stored timestamp equals the server's, its name fails
		/// IsLocalRelativePath, or its second-level name has no matching directory under
		/// ApplicationPath. When no folder remains, the pass ends successfully.
		/// </summary>
		private void RequestNextFolder()
		{
			bool bAlldone=true;
			while(CurrentFolder < FolderCount)
			{
				m_sServerFolder = Folders[CurrentFolder];
				m_sServerTimeStamp=TimeStamps[CurrentFolder];
				if(LocalFiles[m_sServerFolder]!=m_sServerTimeStamp && IsLocalRelativePath(m_sServerFolder))
				{
					string sSecondLevel = GetSecondLevel(m_sServerFolder);
					// Check if passed folder is in client application path
					if(Directory.Exists(ApplicationPath + "\\" + sSecondLevel) || sSecondLevel == "single level") //Need this to update folder with no subfolders
					{
						if(sSecondLevel!="single level")
						{
							//check for exe
							ClientFolderContainsExe = DoesSecondLevelContainExeFiles(ApplicationPath+"\\"+sSecondLevel);
						}
						bAlldone=false;
						string Folder = Folders[CurrentFolder];
						// Expects each server folder to begin with RootFolder: with RootFolder
						// Apps, folder Apps\Tools gives \Tools and CurrentPath
						// ApplicationPath\Tools\.
						string RootFolderSub = Folder.Substring(RootFolder.Length);
						if(RootFolderSub.Length==0)
						{
							CurrentPath=ApplicationPath;


						}
						else
						{
							CurrentPath=ApplicationPath + RootFolderSub;


						}
						DirectoryInfo dataFolder = new DirectoryInfo(CurrentPath);
						if (!dataFolder.Exists) 
						{
							dataFolder.Create();
						}
						// The trailing backslash lets file names be appended straight onto
						// CurrentPath.
						CurrentPath=CurrentPath + "\\";
						byte [] buff=m_crypto.Encrypt("LIST"+"|"+Folders[CurrentFolder]);
						m_connection.Send(buff,new Connection.SendCallbackDelegate(SendCallback),null);					
						UserCallback("Requested file list for"+Folders[CurrentFolder]);
						State = States.WAITING_FOR_FILE_LIST;
						// Leaves CurrentFolder pointing at the requested folder, which the
						// file-list handling and the D0NE message index.
						break;
					}
				}
				CurrentFolder++; //try next
			}			
			if(bAlldone)
			{
				if (GotNewFiles)
				{
					UserCallback("Received new files.");
				}
				else
				{
					UserCallback("No files downloaded - Local system is up to date.");
				}

				WrapUp(true);
			}
		}

		/// <summary>
		/// Rejects any colon, and any segment made only of two or more dots after trimming. So
		/// a\..\b and ...\x fail, while .\a and a.b pass.
		/// </summary>
		private static bool IsLocalRelativePath(string sPath)
		{
			if (sPath.IndexOf(':') != -1)
			{
				return false;
			}
			foreach (string sPart in sPath.Split(new char[] {'\\', '/'}))
			{
				string sName = sPart.Trim();
				if (sName.Length > 1 && sName.Trim('.').Length == 0)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Matches on the upper-cased full path, so a name containing .EXE anywhere counts.
		/// </summary>
		private bool DoesSecondLevelContainExeFiles(string sPath)
		{
			bool ExeExists=false;
			string [] sFiles=Directory.GetFiles(sPath);
			
			foreach(string sFile in sFiles)
			{
				if(sFile.ToUpper().Contains(".EXE"))
				{
					return true;
				}

			}
			return ExeExists;
		}
		/// <summary>
		/// Reads Second level of path to get check for EXE's
		/// </summary>
		/// <param name="sPath"></param>
		/// <returns></returns>
		private string GetSecondLevel(string sPath)
		{
			// Splits only on backslash. Apps\Tools\Bin gives Tools, and a name with no backslash
			// gives the literal single level, which RequestNextFolder treats as always present.
			string sSecondLevelPath = "";
			string [] sFirst = sPath.Split(new char [] {'\\'});
			if(sFirst.Length>1)
			{
				sSecondLevelPath =sFirst[1];


			}
			else
			{
				sSecondLevelPath = "single level";
			}
			return sSecondLevelPath;
		}
		#endregion

		/// <summary>
		/// Only queues the raw bytes; decryption and dispatch happen in ProcessMsg on the queue
		/// thread.
		/// </summary>
		private void MessageCallback(byte []buff, object state)
		{
			m_ThreadQueue.AddToQueue (buff);
		}

        private void QueueError(Exception e)
        {
            // This message is treated as a normal shutdown and is not reported.
            if (e.Message != "ClientSession closed.")
            {
                Logging.Send(Log.Level.CRITICAL, "ThreadQueue error: " + e.Message + "\r\n" + e.StackTrace);
                UserCallback("ThreadQueue error: " + e.Message);
                WrapUp(false);
            }
        }
		private void ProcessMsg(object message)
		{
			byte[] buff;
			byte[] BinaryData = new byte[700100];
 
			try 
			{
				buff = (byte[])message;
				if(State == States.ENDED)
				{
					return;
				}

				// Returns the text part of the message and replaces BinaryData, through the out
				// argument, with the binary part.
				string Decrypted = m_crypto.DecryptPlusBinary(buff, out BinaryData);
				string Temp2="";
				// Logs only the text before the first |, capped at 100 characters; a reply without
				// | logs an empty line.
				if (Decrypted.IndexOf("|") !=-1)
				{
					Temp2 = Decrypted.Substring(0, Decrypted.IndexOf("|"));
				}
				if (Temp2.Length > 100)
					Temp2 = Temp2.Substring(0, 100);
				Logging.Send(Log.Level.CRITICAL, Temp2);
                
				switch(State) 
				{
					case States.WAITING_FOR_TIMESTAMP:
						ProcessTimeStamps(Decrypted);
						break;
					case States.WAITING_FOR_FILE_LIST:
						// This exact text marks an empty server folder: its timestamp is stored
						// and D0NE is sent, so the next folder can be requested.
						if (Decrypted == "N0 files")
						{
							//folder on server is empty, move on to next folder...
							string Temp =Folders[CurrentFolder];
							UserCallback("Server's folder:"+Temp+" is EMPTY.");
							LocalFiles[m_sServerFolder] = m_sServerTimeStamp;
							SaveLocalFiles();
							SaveLocalFilesDupInfo ();
							string str2="D0NE" + Temp;
							byte [] buff2= m_crypto.Encrypt(str2);
							m_connection.Send(buff2,new Connection.SendCallbackDelegate(SendCallback),null);
							RequestNextFolder();
						}
						else
						{
							ServerFiles = Decrypted.Split(new char[]{ASC_GROUPEND});
							UserCallback("Got file list");
							ProcessNextFile();
						}
						break;

					case States.WAITING_FOR_FILE:
						ProcessReceivedFile(Decrypted, BinaryData); 
						break;

					default:
						Logging.Send(Log.Level.CRITICAL,"Bad State in ClientSession");
						// Any other state here ends the pass as failed through the catch below.
						throw new Exception("Bad State");
				}
			}
			catch(Exception e)
			{
				// Any exception, including ones rethrown by ProcessReceivedFile, fails the pass;
				// WrapUp ignores the repeated call.
				Logging.Send(Log.Level.CRITICAL,e.ToString());
				UserCallback("Error: " + e);
				WrapUp(false);
			}	
		}

		/// <summary>
		/// The header is the text before the first ASC_FS: a name alone means the last chunk, and
		/// name|length means a partial chunk, for example App.dll|1048576. The bytes written are
		/// BinaryData from the header length plus one onward, appended to CurrentPath plus name
		/// plus .new.
		/// </summary>
		private void ProcessReceivedFile(string msg, byte [] buff)
		{
			try 
			{
				// Next part is the parts of the file, and a block should be (0xFF)|(0 set of bytes which are the filepart) 
				int Pos = msg.IndexOf(ASC_FS); 
				int i = Pos + 1;
				string strFullNameMaybePlusLength = msg.Substring(0, Pos);
				Pos = strFullNameMaybePlusLength.IndexOf(DELIMITER);
				bool IsCompleteFile = false;
				if (Pos < 0)
				{
					// Completed copying of file
					IsCompleteFile = true;
				}
				else
				{
					// Partialy copied and Pos is length in bytes of the file partial file
					// Remove two parts following the first part
					strFullNameMaybePlusLength = strFullNameMaybePlusLength.Substring(0, Pos);
				}

				// The name must occur within the requested file's full path and be a relative
				// local path; otherwise the pass fails.
				int FoundAtPos = m_sWaitingFileName.IndexOf (strFullNameMaybePlusLength);
				if(FoundAtPos < 0 || !IsLocalRelativePath(strFullNameMaybePlusLength))
				{
					Logging.Send(Log.Level.CRITICAL,"Got corrupt file!");
					WrapUp(false);
					return;
				}

				string str = CurrentPath+strFullNameMaybePlusLength+".new";
				FileInfo aFile = new FileInfo (str);
				FileStream fs = aFile.OpenWrite();
				// Seeking to the end appends, so successive chunks build up the .new file.
				fs.Seek(0, SeekOrigin.End);
				fs.Write(buff, i, buff.Length - i);
				fs.Close();
				if (IsCompleteFile)
				{
					UserCallback("Got file: "+CurrentPath+strFullNameMaybePlusLength);
					// Completion stores the plain timestamp, replacing any PARTIAL marker, so
					// ProcessNextFile then skips this file because the stamps match.
					LocalFiles[m_sWaitingFileName] = m_sWaitingFileTimeStamp;
					GotNewFiles = true;
                    //Checking if ExclusionFile was downloaded
                    #region ExclusionFile checking 
                    if (strFullNameMaybePlusLength == "ExclusionFile.xml")
                    {
                        //Delete local exclusion file if there was one
                        if (System.IO.File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "\\ExclusionFile.xml"))
                        {
                            System.IO.File.Delete(Path.GetDirectoryName(Application.ExecutablePath) + "\\ExclusionFile.xml");
                        }
                        // ExclusionFile.xml is moved from the current folder into the executable's
                        // folder, replacing any old copy.
                        System.IO.File.Move(CurrentPath + strFullNameMaybePlusLength + ".new", Path.GetDirectoryName(Application.ExecutablePath) + "\\ExclusionFile.xml");
                    }
                    #endregion
					SaveLocalFiles();
					SaveLocalFilesDupInfo ();
					ProcessNextFile();
				}
				else
				{
					// For example, 1572864 bytes shows as 1.50 MB.
					double size=(aFile.Length/1048576.0);
					UserCallback("Got "+(size.ToString("F2"))+" MB of file: "+CurrentPath+strFullNameMaybePlusLength);

					// We update LocalFiles only if strFullNameMaybePlusLength (with the timestamp) is different than local.
					string str1 = LocalFiles[m_sWaitingFileName];
					// Marks an incomplete download: a stamp of ASC_FS plus t becomes ASC_FS, t,
					// ASC_FS, PARTIAL, which ProcessNextFile uses to resume.
					string str2 = m_sWaitingFileTimeStamp + (char)31 + PARTIAL;
					// Saves only on the first chunk for this stamp, so later chunks don't rewrite
					// both list files.
					if (str1 != str2)
					{
						LocalFiles[m_sWaitingFileName] = str2;
						SaveLocalFiles();
						SaveLocalFilesDupInfo ();
					}
				}


			} 
			catch(Exception e) 
			{		
				Logging.Send(Log.Level.CRITICAL,"Saving file:"+e.ToString());
				UserCallback("File error: "+e);
				WrapUp(false);
				// Rethrown after WrapUp(false), so ProcessMsg's catch logs it too.
				throw e;
			}

		}

		/// <summary>
		/// Walks the whole server list from the start on each call and requests the first file
		/// whose local entry differs from the server stamp, so files recorded by earlier calls are
		/// skipped. Files recorded without a download are handled inline, and the walk continues.
		/// If nothing is requested, the folder is finished.
		/// </summary>
		private void ProcessNextFile()
		{
			bool Pass=false;
			foreach(string sFile in ServerFiles)
			{
				// Each entry is name, ASC_FS, stamp; str2 keeps the separator, so stored stamps
				// include it.
				int pos = sFile.IndexOf(ASC_FS);
				if (!IsLocalRelativePath(sFile.Substring(0,pos)))
				{
					Logging.Send(Log.Level.CRITICAL,"Skipping file with invalid name: "+sFile.Substring(0,pos));
					continue;
				}
				string str1= CurrentPath+sFile.Substring(0,pos);
				string str2 = sFile.Substring(pos);
				string str3 = LocalFiles[str1];
				// If the local list has a different timestamp, we request the file again OR if it was a partially downloaded file..
				if (LocalFiles.Count==0 || str3 != str2)
				{
					FileInfo aFile = new FileInfo (str1+".new");
					string skipCount = String.Empty;
					//Check if it was partially downloaded, complete timestamp string will include at the end : PARTIAL, using FileListDupInfo.cfg (e.g. we have local date, but also not yet completed file)
					int posPartialParm = -1;
					if (str3 != null)
					{
					 // For a stored stamp of ASC_FS, t, ASC_FS, PARTIAL, IndexOf finds the second
					 // separator and leaves ASC_FS plus t to compare with the server stamp; only
					 // an equal stamp resumes.
					 posPartialParm = str3.IndexOf((char)31 + PARTIAL);
					}
					if  (posPartialParm != -1  &&  str3.Substring(0, posPartialParm)== str2)
					{

						UserCallback("File: "+str1+" was partialy copied. Continue from where we stopped...");
						try
						{
							// The resume offset is the byte count already in the .new file. A
							// missing file throws FileNotFoundException, an IOException, and the
							// entry is dropped so a later pass starts over.
							long inFileZization = aFile.Length; 
							skipCount = inFileZization.ToString();
						}
						catch(System.IO.IOException Ex)
						{
							//Just in case file is partialy downloaded...the remove...
							for(int Count=0; Count < LocalFiles.Count;Count++)
							{ 
								if (LocalFiles.GetKey (Count)==str1)
								{
									LocalFiles.Remove(str1);
									SaveLocalFiles();
									SaveLocalFilesDupInfo ();
									throw new Exception(Ex.Message);
								}
							}

						}
					}

					// If it is a new file - then delete any possible lingering partial file.
					else
					{
						// A stale .new for a changed file is deleted, after clearing read-only,
						// and the download starts at offset 0.
						if (aFile.Exists)
						{
							if (GlobFunc.IsFileReadOnly(aFile.FullName) == true) 
							{
								GlobFunc.SetFileReadAccess(aFile.FullName, false);						
							}

							aFile.Delete();
						}
						skipCount = "0";
					}

					// The request goes out only if isDup found no copy and PassTheExeTest allows
					// the file; isDup may itself copy a matching .new file into place.
					if(!isDup(aFile.FullName,str2) && PassTheExeTest(aFile.FullName.ToUpper()))
					{
						string [] saXMLTpath = sFile.Split(new char []{ASC_FS});
						m_sWaitingFileName = str1;
						m_sWaitingFileTimeStamp=str2;
						Pass = true;
						// The request is name|offset, for example App.dll|0, or App.dll|1048576
						// when resuming.
						byte [] buff = m_crypto.Encrypt(saXMLTpath[0]+"|"+skipCount);
						m_connection.Send(buff,new Connection.SendCallbackDelegate(SendCallback),null);
						UserCallback("Requesting file: "+saXMLTpath[0]);
						// The break stops the walk; ProcessReceivedFile calls back here once this
						// file completes.
						State = States.WAITING_FOR_FILE;
						break;
					}
					else
					{
						// Duplicates and blocked .EXE files are recorded as done with the server
						// stamp, without downloading.
						string[] saXMLTpath = sFile.Split(new char[] { ASC_FS });
						m_sWaitingFileName = str1;
						m_sWaitingFileTimeStamp = str2;
						UserCallback("Got file: " + saXMLTpath[0]);
						//Checking if ExclusionFile was downloaded
						#region ExclusionFile checking 
						string str0 = saXMLTpath[0].ToString();
                        str0 = str0.ToUpper();
                        // Matches anywhere in the upper-cased name, unlike the exact name match in
                        // ProcessReceivedFile.
                        if (str0.IndexOf("EXCLUSIONFILE.XML") != -1)
                        {
                            //Delete local exclusion file if there was one
                            if (System.IO.File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "\\ExclusionFile.xml"))
                            {
                                System.IO.File.Delete(Path.GetDirectoryName(Application.ExecutablePath) + "\\ExclusionFile.xml");
                            }
                            System.IO.File.Move(str1 + ".new", Path.GetDirectoryName(Application.ExecutablePath) + "\\ExclusionFile.xml");
                        }
                        #endregion
						LocalFiles[m_sWaitingFileName] = m_sWaitingFileTimeStamp;
						SaveLocalFiles();
						SaveLocalFilesDupInfo ();
						// continue  with files inside folder
					}
				}
				
			}
			if(!Pass)
			{
				//Need to write file to indicate that something new is available for VMLaunchNew.exe
				if(GotNewFiles)
				{
						// Marker file written in each finished folder once any new file has
						// arrived in the pass.
						string sfinalFile = CurrentPath + "zzzzzfinal.txt.new";
						try
						{

							FileInfo fileinfo = new FileInfo (sfinalFile);
							if (fileinfo.Exists)
								fileinfo.Delete ();
							// create file
							StreamWriter swriter = fileinfo.AppendText ();
							string sOut = "Completed folder" + Folders[CurrentFolder] +"\n";
							sOut = sOut + "at " + DateTime.Now.ToString() +"\n";

							swriter.Write (sOut);
							swriter.Close ();
							fileinfo = null;

						} 
						catch(Exception e) 
						{		
							Logging.Send(Log.Level.CRITICAL,"Saving zzzzzfinal:"+e.ToString());
							UserCallback("File error: "+e);
							WrapUp(false);
							throw e;
						}

				}
				// The folder timestamp is stored only after all its files are handled, so an
				// interrupted folder is listed again on the next pass.
				LocalFiles[m_sServerFolder] = m_sServerTimeStamp;
				SaveLocalFiles();
				SaveLocalFilesDupInfo ();

				// D0NE plus the folder name tells the server the folder is finished.
				string str4="D0NE"+Folders[CurrentFolder];
				byte [] buff2=m_crypto.Encrypt(str4);
				m_connection.Send(buff2,new Connection.SendCallbackDelegate(SendCallback),null);
				RequestNextFolder();	//process next folder	
			}

		}
		/// <summary>
		/// Takes an upper-cased path. A name without .EXE always passes; one with .EXE passes only
		/// when ClientFolderContainsExe is set.
		/// </summary>
		private bool PassTheExeTest(string sFile)
		{
			bool Pass=true;

				//Make sure the client application path folder we are about to copy into 
				//does not have any exe files. If it does then don't copy exe files from server folder into client folder.
				if (!sFile.Contains(".EXE"))
				{
					Pass = true;
				}
				if(sFile.Contains(".EXE") && ClientFolderContainsExe)
				{
					Pass = true;
				}
				if(sFile.Contains(".EXE") && !ClientFolderContainsExe)
				{
					Pass = false;
				}


				return Pass;
		}
		/// <summary>
		/// Strips .new, then returns true at once if the full path is already in LocalFilesDupInfo.
		/// Otherwise it looks for a LocalFiles key containing the same file name, with the same
		/// stamp and an existing .new file. On a match it records the name and both paths and
		/// copies that .new over this file's .new, for example reusing A\x.dll.new for B\x.dll.
		/// </summary>
		private bool isDup(string FileName, string FileTimeStamp)
		{
			FileName = FileName.Replace(".new", "");
			string TFileName = Path.GetFileName(FileName);
			string TPathFileNameInDup = "";
			string FileName2 = FileName; //to remove ".new"
			if (LocalFilesDupInfo.Contains(FileName))
			{
				return true;
			}
			for(int Count=0; Count < LocalFiles.Count;Count++)
			{ 
				
				TPathFileNameInDup=LocalFiles.GetKey(Count);
				//Look for any file match
				if (TPathFileNameInDup.IndexOf(TFileName)!=-1)
				{
					// if filetimestamp matches, we have a dup, so don't request file, just copy it from dup
					if ((LocalFiles[Count].ToString()==FileTimeStamp) && File.Exists(TPathFileNameInDup + ".new"))
					{
						LocalFilesDupInfo.Add (TFileName);
						LocalFilesDupInfo.Add (TPathFileNameInDup);
						LocalFilesDupInfo.Add (FileName2);

						//If the file has local copy, then make sure it is not Read only
						if (File.Exists(FileName2 + ".new"))
						{
							if (GlobFunc.IsFileReadOnly(FileName2 + ".new") == true) 
							{
								GlobFunc.SetFileReadAccess(FileName2 + ".new", false);						
							}
							if (File.Exists(FileName2 + ".new"))
							{
								File.Delete(FileName2 + ".new");
							}
						}
						File.Copy(TPathFileNameInDup+ ".new", FileName2 + ".new", true);
						return true;
					}
				}
			}
			return false;


		}
		
		/// <summary>
		/// Runs once, since later calls see ENDED and do nothing. Success sends ALL DONE, and the
		/// user callback always gets SUCCESS or FAILED.
		/// </summary>
		private void WrapUp(bool success)
		{
			if(State != States.ENDED)
			{
				State = States.ENDED;
				if(success)
				{

					string str2="ALL DONE";
					byte [] buff=m_crypto.Encrypt(str2);
					m_bAllDoneSent=false;
					m_connection.Send(buff,new Connection.SendCallbackDelegate(SendCallback),null);
				}
				State = States.ENDED;
				if(success)
				{
					UserCallback("SUCCESS");
				}
				else
				{
					UserCallback("FAILED");

				}

			}

		}

		/// <summary>
		/// Releases the connection, then the queue, swallowing errors from the queue release. It is
		/// also called by the finalizer, and each reference is nulled so a repeated call does
		/// nothing.
		/// </summary>
		public void End()
		{
			if(m_connection != null)
			{
				m_connection.Release();
				m_connection=null;
			}
			try
			{
                if (m_ThreadQueue != null)
                {
                    m_ThreadQueue.Release();
                    m_ThreadQueue = null;
                }
			}
			catch
			{
			}

		}
		/// <summary>
		/// Rewrites the whole file on each call; if it can't be opened, the change is logged and
		/// kept only in memory.
		/// </summary>
		private void SaveLocalFiles()
		{
			StreamWriter TrackFile=null;
			try
			{
				TrackFile = new StreamWriter(FileName);
			}
			catch (Exception e)
			{
				Logging.Send(Log.Level.CRITICAL,"Saving FileList:"+e.ToString());
				return;
			}
			TrackFile.WriteLine(STRUCTURE_VERSION);
			for(int i=0;i< LocalFiles.Count;i++)
			{
				TrackFile.WriteLine(LocalFiles.GetKey(i));
				TrackFile.WriteLine(LocalFiles[i]);
				
			}
			TrackFile.Close();
		}

		/// <summary>
		/// Writes one dup-list entry per line, with no version line.
		/// </summary>
		private void SaveLocalFilesDupInfo()
		{
			StreamWriter TrackFile=null;
			try
			{
				TrackFile = new StreamWriter(FileNameDupInfo);
			}
			catch (Exception e)
			{
				Logging.Send(Log.Level.CRITICAL,"Saving FileListDups:"+e.ToString());
				return;
			}
			for(int i=0;i< LocalFilesDupInfo.Count;i++)
			{
				TrackFile.WriteLine(LocalFilesDupInfo[i]);
				
			}
			TrackFile.Close();
		}
		/// <summary>
		/// Adds entries to LocalFiles without clearing it first, reading key and value line pairs
		/// until an empty or missing key line.
		/// </summary>
		private void GetLocalFiles()
		{
			StreamReader TrackFile=null;
			try
			{
				TrackFile = new StreamReader(FileName);
			}
			catch (Exception e)
			{
				Logging.Send(Log.Level.CRITICAL,string.Format("Can't open files list file ({0}): {1}", FileName, e.Message));
				return;
			}
			try
			{
				string line = TrackFile.ReadLine();
				if(line==STRUCTURE_VERSION)
				{
					do
					{
						line = TrackFile.ReadLine();
						if (line != null && line.Length >= 1)
						{
							string timestamp = TrackFile.ReadLine();
							LocalFiles[line]=timestamp;
							string sNewPath = line + ".new";
							// A relative key (starting with .) whose file and .new are both
							// missing, other than .\VMLaunchNew.exe in any case, empties the list
							// so every file is requested again; the throw is caught and logged
							// below.
							if (line.StartsWith(".") && !System.IO.File.Exists(line) && !System.IO.File.Exists(sNewPath) && string.Compare(line, ".\\VMLaunchNew.exe", StringComparison.InvariantCultureIgnoreCase) != 0)
							{
								LocalFiles.Clear();
								throw new ApplicationException(string.Format("File {0} doesn't exist on local disk.", line));
							}
						}
					}while(line != null && line.Length >= 1);
				}
			}
			catch (Exception e)
			{
				Logging.Send(Log.Level.CRITICAL,string.Format("Problem identified while reading files list file ({0}): {1}", FileName, e.Message));
			}
			TrackFile.Close();
		}
		private void GetLocalFilesDupInfo()
		{
			StreamReader TrackFile=null;
			try
			{
				TrackFile = new StreamReader(FileNameDupInfo);
			}
			catch (Exception e)
			{
				Logging.Send(Log.Level.CRITICAL,string.Format("Can't open files list file ({0}): {1}", FileNameDupInfo, e.Message));
				return;
			}
			try
			{
				// Replaces the in-memory list, and reading stops at the first empty line.
				LocalFilesDupInfo.Clear();
				string line="";
				while (true)
				{
					line = TrackFile.ReadLine();
					if (line == null || line.Length < 1)
					{
						break;
					}
					LocalFilesDupInfo.Add (line);
				}
			}
			catch (Exception e)
			{
				Logging.Send(Log.Level.CRITICAL,string.Format("Problem identified while reading files list dup file ({0}): {1}", FileNameDupInfo, e.Message));
			}
			TrackFile.Close();
		}
	}
}
