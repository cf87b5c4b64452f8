/*
 * Gives COM and .NET callers one entry point to the CCS Manager. Connect opens or reuses a TCP
 * connection wrapped in a TRProcessingThread, and each other public method forwards to the thread
 * that owns the active connection. The thread list and the active connection are static, so all
 * instances share them, and the latest successful Connect decides which thread later calls reach.
 * Each processing thread raises its own ANI/ALI, dispatch and call-status events, and this class
 * relays them asynchronously to its public events.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Net.Sockets;

namespace BraraVik.CachStandard.API
{
	/// <summary>
	/// Summary description for TRAPIClass.
	/// </summary>
	[Guid("8408015B-4846-43ba-9C16-98F702AC8986")]
	[ComSourceInterfaces(typeof(ITRAPIEvents))]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class TRAPIClass
	{

		/// <summary>
		/// Shared by every instance. Connect keeps at most one thread per IP string and port, and
		/// removes a thread only when it finds that thread's connection dead.
		/// </summary>
		internal static ArrayList _ProcessingThreadCollection = new ArrayList();
		/// <summary>
		/// The connection that forwarding calls use. Each successful Connect sets it, and
		/// Disconnect does not clear it.
		/// </summary>
		private static System.Net.Sockets.TcpClient _ActiveConnection;

		//-------- BEGIN TRAPI EVENTS
		public event TRDispatchDelegate TRDispatchEvent;
		public event TRANIALIDelegate TRANIALIEvent;
		public event TRCallEventDelegate TRCallEvent;
		//-------- END TRAPI EVENTS

		//-------- BEGIN PUBLIC API METHODS
		public TRAPIClass(){}

		/// <summary>
		/// Scans the list for the thread whose Connection is the same object as _ActiveConnection.
		/// It returns null when nothing matches, for example before any Connect or after
		/// Disconnect, and the forwarding methods below then throw NullReferenceException.
		/// </summary>
		private static TRProcessingThread _CurrentProcessingThread
		{
			get
			{
				if(_ActiveConnection != null && _ProcessingThreadCollection != null)
				{
					foreach(TRProcessingThread _thread in _ProcessingThreadCollection)
						if(_thread.Connection == _ActiveConnection)
							return _thread;
				}
				return null;
			}
		}

		public int Connect(int Port)
		{
			return Connect("127.0.0.1", Port);
		}

		/// <summary>
		/// Creates a connection to the CACH CCS Manager that is running on the
		/// supplied RemoteMachine and on TCP Port %%Port%%.
		/// </summary>
		/// <param name="RemoteMachine">The IP Addess of the Machine Running the CCS Manager</param>
		/// <param name="Port">The Port Numbre that the CCS Manager is listening on.</param>
		public int Connect(string RemoteMachine, int Port)
		{
			foreach(TRProcessingThread _thread in _ProcessingThreadCollection)
			{
				if(_thread.IP == RemoteMachine && _thread.Port == Port)
				{
					// A matching thread with no connection object is neither reused nor replaced:
					// Connect returns 12 and leaves the active connection unchanged.
					if(_thread.Connection != null)
					{
						// GetStream throws if the client is closed or no longer connected. The
						// stale thread is then disconnected and dropped, and break stops the
						// enumeration right after Remove, so a fresh connection is opened below.
						try
						{
							_thread.Connection.GetStream();
						}
						catch
						{
							_thread.Disconnect();
							_ProcessingThreadCollection.Remove(_thread);
							break;
						}
						// A reused thread also raises its events on this instance.
						_thread.AniAli_Received -= new TRANIALIEventHandler(processingThread_AniAli_Received);
						// Removing before adding leaves exactly one subscription from this
						// instance, however often Connect repeats for this endpoint.
						_thread.AniAli_Received += new TRANIALIEventHandler(processingThread_AniAli_Received);
						_thread.Dispatch_Received -= new TRDispatchEventHandler(processingThread_Dispatch_Received);
						_thread.Dispatch_Received += new TRDispatchEventHandler(processingThread_Dispatch_Received);
						_thread.CallStatus_Received -= new TRCallEventHandler(processingThread_CallStatus_Received);
						_thread.CallStatus_Received += new TRCallEventHandler(processingThread_CallStatus_Received);
						// Reuse only redirects the forwarding calls to this thread, and it reports
						// 10, the same code as a new connection.
						_ActiveConnection = _thread.Connection;
						return 10;
					}
					else
						return 12;
				}
			}


			// The TcpClient constructor connects synchronously and throws SocketException if the
			// endpoint cannot be reached. The exception reaches the caller, and _ActiveConnection
			// keeps its earlier value.
			_ActiveConnection = new System.Net.Sockets.TcpClient(RemoteMachine, Port);
			if(_ActiveConnection != null)
			{
				TRProcessingThread processingThread;
				processingThread = new TRProcessingThread(_ActiveConnection);
				processingThread.IP = RemoteMachine;
				processingThread.Port = Port;

				processingThread.AniAli_Received += new TRANIALIEventHandler(processingThread_AniAli_Received);
				processingThread.Dispatch_Received += new TRDispatchEventHandler(processingThread_Dispatch_Received);
				processingThread.CallStatus_Received += new TRCallEventHandler(processingThread_CallStatus_Received);
				_ProcessingThreadCollection.Add(processingThread);
				// The thread is listed and subscribed before Start, so messages it reads after
				// starting already find handlers attached.
				processingThread.Start();
				return 10;
			}
			else
			{
				return 12;
			}
		}


		public int SetAniAli(TRAniAliClass obj)
		{
			return _CurrentProcessingThread.SetAniAli(obj);
		}

        /// <summary>
        /// Sets the ANIALI when using "Configurable Answering".
        /// </summary>
        /// <param name="obj">Conforming CachStandardAPI.TRAniAliClass Object</param>
        /// <param name="IncidentTypeCode">Supplied Incident Type Code</param>
        /// <returns>Returns if the ANIALI was recieved, or if there was an error.</returns>
        public int SetAniAli(TRAniAliClass obj, string IncidentTypeCode)
        {
            return _CurrentProcessingThread.SetAniAli(obj, IncidentTypeCode);
        }

		public TRAniAliClass GetAniAli(System.Guid CallID)
		{
			return _CurrentProcessingThread.GetAniAli(CallID);
		}

		/// <summary>
		/// The string overloads parse the ID with new Guid(string), which throws FormatException
		/// for malformed text and ArgumentNullException for null before the thread is called.
		/// </summary>
		public TRAniAliClass GetAniAli(string CallID)
		{
			return _CurrentProcessingThread.GetAniAli(new Guid(CallID));
		}

		public TRAniAliClassCollection GetRelatedAniAli(System.Guid CallID)
		{
			return _CurrentProcessingThread.GetRelatedAniAli(CallID);
		}
			
		public TRAniAliClassCollection GetRelatedAniAli(string CallID)
		{
			return _CurrentProcessingThread.GetRelatedAniAli(new Guid(CallID));
		}

		public TRDispatchRecommendationClass GetDispatchRecommendation(System.Guid CallID)
		{
			return _CurrentProcessingThread.GetDispatchRecommendation(CallID);
		}

		public TRDispatchRecommendationClass GetDispatchRecommendation(string CallID)
		{
			return _CurrentProcessingThread.GetDispatchRecommendation(new Guid(CallID));
		}

		public TRCallScriptClass GetCallScript(System.Guid CallID)
		{
			return _CurrentProcessingThread.GetCallScript(CallID);
		}

		public TRCallScriptClass GetCallScript(string CallID)
		{
			return _CurrentProcessingThread.GetCallScript(new Guid(CallID));
		}

		public TRCallLogClassCollection GetCallLog(System.Guid CallID)
		{
			return _CurrentProcessingThread.GetCallLog(CallID);
		}

		public TRCallLogClassCollection GetCallLog(string CallID)
		{
			return _CurrentProcessingThread.GetCallLog(new Guid(CallID));
		}

		public TRCallImageClassCollection GetCallImages(System.Guid CallID)
		{
			return _CurrentProcessingThread.GetCallImages(CallID);
		}

		public TRCallImageClassCollection GetCallImages(string CallID)
		{
			return _CurrentProcessingThread.GetCallImages(new Guid(CallID));
		}

		public void CloseCallRecord(Guid CallID)
		{
			_CurrentProcessingThread.NotifyIncidentRecordClosed(CallID);
		}

		public void CloseCallRecord(string CallID)
		{
			_CurrentProcessingThread.NotifyIncidentRecordClosed(new Guid(CallID));
		}

		public void ReleaseCurrentCallRecord()
		{
			_CurrentProcessingThread.ReleaseCurrentCallRecord();
		}

		public void OpenReleasedCallRecord(Guid CACHCallRecordID)
		{
			_CurrentProcessingThread.OpenReleasedCallRecord(CACHCallRecordID);
		}

		public void OpenReleasedCallRecord(string CACHCallRecordID)
		{
			_CurrentProcessingThread.OpenReleasedCallRecord(new Guid(CACHCallRecordID));
		}

		/// <summary>
		/// Disconnects every thread, not just the active one, and empties the shared list.
		/// Forwarding calls then find no thread until Connect runs again. Returns 1 when no
		/// exception occurs.
		/// </summary>
		public int Disconnect()
		{
			try
			{
				foreach(TRProcessingThread _thread in _ProcessingThreadCollection)
					_thread.Disconnect();
				_ProcessingThreadCollection.Clear();
			}
			catch(System.Exception ex)
			{
				// Throws a new plain Exception with the caught message and the caught exception's
				// InnerException. Clear is skipped, so the list keeps all of its threads.
				throw new System.Exception(ex.Message, ex.InnerException);
			}		
			return 1;
		}
		//--------END PUBLIC API METHODS


		//--------BEGIN EVENTS SENDOUT

		private void processingThread_AniAli_Received(TRANIALIEventArgs args)
		{
			// BeginInvoke runs the handler on a thread-pool thread, so the processing thread keeps
			// reading. Each subscriber is invoked separately; with none nothing is raised.
			TRANIALIDelegate handler = TRANIALIEvent;
			if(handler != null)
				foreach(TRANIALIDelegate d in handler.GetInvocationList())
					d.BeginInvoke(args, null, null);
		}

		/// <summary>
		/// Reading the event once into a local keeps the null check and the invocation list
		/// consistent if subscribers change at the same time.
		/// </summary>
		private void processingThread_Dispatch_Received(TRDispatchEventArgs args)
		{
			TRDispatchDelegate handler = TRDispatchEvent;
			if(handler != null)
				foreach(TRDispatchDelegate d in handler.GetInvocationList())
					d.BeginInvoke(args, null, null);
		}

		/// <summary>
		/// Because each handler runs through BeginInvoke with no EndInvoke, an exception a handler
		/// throws is not seen here, and several messages can be handled at once, in any order.
		/// </summary>
		private void processingThread_CallStatus_Received(TRCallEventArgs args)
		{
			TRCallEventDelegate handler = TRCallEvent;
			if(handler != null)
				foreach(TRCallEventDelegate d in handler.GetInvocationList())
					d.BeginInvoke(args, null, null);
		}
		//--------END EVENTS SENDOUT
	}
}
