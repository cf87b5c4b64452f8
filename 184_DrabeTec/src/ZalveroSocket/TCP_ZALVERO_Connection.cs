/*
 * Runs a TCP listener that accepts inbound connections, wraps each accepted socket in a
 * ZALVEROSocketClient that reads text on its own thread, and re-raises every client's events from
 * the single TCP_ZALVERO_Connection object. A message is the text between a start and an end
 * delimiter, both copied from the connection onto each client when it is accepted; received text
 * is buffered until a complete pair is found. Three kinds of thread share state: the accept loop
 * adds clients, each client's listener thread flags its client for deletion when its socket ends
 * or after one message, and a purging thread stops and removes flagged clients about once a
 * second. Adding and purging both lock the shared ZALVEROSocketClientList instance.
 * StartZALVEROServer must run before anything is accepted, and killServer or stopServer end the
 * threads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;

namespace DrabeTec.ZalveroSocket {
	#region "Event Args & EventHandlers"
	/// <summary>
	/// Carries a socket failure to subscribers; the accept loop reports its own failures with
	/// client number 0.
	/// </summary>
	public class ZALVEROSocketErrorEventArgs: EventArgs {
		#region "properties"
		public readonly Exception ZALVEROClientInnerException;
		public readonly string ZALVEROClientExceptionMessage;
		public readonly int ZALVEROClientNumber;
		#endregion

		public ZALVEROSocketErrorEventArgs( Exception InnerException, string ExceptionMessage, int clientNumber ) {
			this.ZALVEROClientInnerException = InnerException;
			this.ZALVEROClientExceptionMessage = ExceptionMessage;
			this.ZALVEROClientNumber = clientNumber;
		}

	} // end public class ZALVEROSocketErrorEventArgs
	public delegate void ZALVEROSocketErrorEventHandler( object sender, ZALVEROSocketErrorEventArgs e );

	/// <summary>
	/// Carries one extracted message body, with both delimiters already stripped, tagged with the
	/// number of the client it came from.
	/// </summary>
	public class ZALVEROSocketDataReceivedEventArgs: EventArgs {
		#region "properties"
		public readonly string ZALVEROClientDataReceived;
		public readonly int ZALVEROClientNumber;
		#endregion

		public ZALVEROSocketDataReceivedEventArgs( string dataReceived, int clientNumber ) {
			this.ZALVEROClientDataReceived = dataReceived;
			this.ZALVEROClientNumber = clientNumber;
		}

	} // end public class ZALVEROSocketDataReceivedEventArgs
	public delegate void ZALVEROSocketDataReceivedEventHandler( object sender, ZALVEROSocketDataReceivedEventArgs e );

	/// <summary>
	/// Reports a finished string send; DataSentLength is the character count of the string, taken
	/// before any delimiters are added.
	/// </summary>
	public class ZALVEROSocketSendCompletedEventArgs: EventArgs {
		#region "properties"
		public readonly string ZALVEROClientDataSent;
		public readonly int ZALVEROClientSentDataLength;
		public readonly int ZALVEROClientNumber;
		#endregion

		public ZALVEROSocketSendCompletedEventArgs( string DataSent, int DataSentLength, int clientNumber ) {
			this.ZALVEROClientDataSent = DataSent;
			this.ZALVEROClientSentDataLength = DataSentLength;
			this.ZALVEROClientNumber = clientNumber;
		}

	} // end public class ZALVEROSocketSendCompletedEventArgs
	public delegate void ZALVEROSocketSendCompletedEventHandler( object sender, ZALVEROSocketSendCompletedEventArgs e );

	public class ZALVEROSocketConnectionRequestedEventArgs: EventArgs {
		#region "properties"
		public readonly int ZALVEROClientConnectionRequestedPort;
		public readonly string ZALVEROClientConnectionRequestedIPAddress;
		public readonly int ZALVEROClientNumber;
        #endregion

		public ZALVEROSocketConnectionRequestedEventArgs( int ConnectionRequestedPort, string ConnectionRequestedIPAddress, int clientNumber ) {
			this.ZALVEROClientConnectionRequestedPort = ConnectionRequestedPort;
			this.ZALVEROClientConnectionRequestedIPAddress = ConnectionRequestedIPAddress;
			this.ZALVEROClientNumber = clientNumber;
		}

	} // end public class ZALVEROSocketConnectionRequestedEventArgs
	public delegate void ZALVEROSocketConnectionRequestedEventHandler( object sender, ZALVEROSocketConnectionRequestedEventArgs e );

	/// <summary>
	/// Identifies the client whose socket was closed; SocketListenerStop raises it each time it is
	/// called.
	/// </summary>
	public class ZALVEROSocketClosedEventArgs: EventArgs {
		#region "properties"
		public readonly int ZALVEROClientNumber;
        #endregion

		public ZALVEROSocketClosedEventArgs( int clientNumber ) {
			this.ZALVEROClientNumber = clientNumber;
		}

	} // end public class ZALVEROSocketClosedEventArgs
	public delegate void ZALVEROSocketClosedEventHandler( object sender, ZALVEROSocketClosedEventArgs e );
	
	#endregion
	
	#region "ZALVEROSocketClient"
	/// <summary>
	/// Owns one accepted socket, reads it on a dedicated thread and raises one event per delimited
	/// message. The client number is fixed at construction and is the key the list uses to find,
	/// sort and remove clients.
	/// </summary>
	public class ZALVEROSocketClient: IDisposable {
		private bool _disposed = false;

		#region "member vars"
		private Socket m_socket;
		/// <summary>
		/// Receive buffer, allocated at 4096 bytes by StartZALVEROSocketListener; m_byBuffLen holds
		/// the byte count of the most recent Receive.
		/// </summary>
		private byte[] m_byBuff;
		private int m_byBuffLen;
		private string _msgStartDelim = string.Empty;
		private string _msgEndDelim = string.Empty;
		private ZALVEROSocketState m_SocketState;
		public readonly int ZALVEROClientNumber;
		/// <summary>
		/// Loop flag for the listener thread, set by that thread on close, error or a handled
		/// message, or by SocketListenerStop from another thread.
		/// </summary>
		private bool m_StopZALVEROClient;
		private int ZALVEROSendCounter;
		private int ZALVEROReceiveCounter;
		private System.Threading.Thread m_clientListenerThread;
		/// <summary>
		/// The owning connection's purging thread stops and removes any client on which this is
		/// true.
		/// </summary>
		private bool m_markedForDeletion;
		/// <summary>
		/// When true the listener thread ends after the first complete message; the accept loop
		/// turns this on for every client it creates.
		/// </summary>
		private bool _closeOnReceive;

		#endregion

		#region "events"
		public event ZALVEROSocketDataReceivedEventHandler ZALVEROSocketDataReceived;
		public event ZALVEROSocketClosedEventHandler ZALVEROSocketClosed;
		public event ZALVEROSocketConnectionRequestedEventHandler ZALVEROSocketConnectionRequested;
		public event ZALVEROSocketErrorEventHandler ZALVEROSocketError;
		public event ZALVEROSocketSendCompletedEventHandler ZALVEROSocketSendCompleted;
		#endregion

		#region "properties"
		public ZALVEROSocketState SocketState {
			get { return this.m_SocketState; }
		}
		public string MsgStartDelim {
			get { return this._msgStartDelim; }
			set { this._msgStartDelim = value; }
		}
		public string MsgEndDelim {
			get { return this._msgEndDelim; }
			set { this._msgEndDelim = value; }
		}
		public bool CloseOnReceive {
			get { return this._closeOnReceive; }
			set { this._closeOnReceive = value; }
		}
		public bool MarkedForDeletion {
			get { return this.m_markedForDeletion; }
		}
		public Socket Sock {
			get { return this.m_socket; }
		}
		#endregion 

		/// <summary>
		/// Clients built this way get client number 0.
		/// </summary>
		public ZALVEROSocketClient( System.Net.Sockets.Socket sock ) : this( sock, 0 ) {
			// Nothing needed here
		} 

		public ZALVEROSocketClient( System.Net.Sockets.Socket sock, int clientNumber ) {
			this.m_socket = sock;
			this.ZALVEROClientNumber = clientNumber;
		}
		
		#region "IDisposable implementation"
		public void Dispose() {
			this.Dispose( true );
			GC.SuppressFinalize( this );
		}
		/// <summary>
		/// The _disposed flag makes repeated calls do nothing; stopping the listener also closes
		/// the socket.
		/// </summary>
		protected virtual void Dispose( bool disposing ) {
			if ( !this._disposed ) {
				if ( disposing ) {
					this.SocketListenerStop();
					if ( this.m_socket != null ) {
						this.m_socket.Dispose();
						this.m_socket = null;
					}
				}
				this._disposed = true;
			}
		}
        #endregion

        #region "Send Methods"
		/// <summary>
		/// Sends a single zero byte, framed if asked; the listener in this file skips leading zero
		/// bytes, so such a send produces no message there.
		/// </summary>
		public void Send( bool blnAddDelims ) {
			this.Send( new byte[ 1 ], blnAddDelims );
		}
		/// <summary>
		/// ASCIIEncoding turns characters outside ASCII into '?' bytes. The completion event fires
		/// only after Socket.Send returns, so an exception from the send skips it.
		/// </summary>
		public void Send( string strData, bool blnAddDelims ) {
			this.Send( new ASCIIEncoding().GetBytes( strData ), blnAddDelims );
			
			if ( this.ZALVEROSocketSendCompleted != null ) {
				ZALVEROSocketSendCompletedEventArgs args = new ZALVEROSocketSendCompletedEventArgs( strData, strData.Length, this.ZALVEROClientNumber );
				this.ZALVEROSocketSendCompleted( this, args );
			}
		}
		/// <summary>
		/// Framing concatenates start delimiter bytes, payload and end delimiter bytes; for example
		/// start "&lt;M&gt;", end "&lt;/M&gt;" and payload "hi" go out as "&lt;M&gt;hi&lt;/M&gt;",
		/// 9 bytes. The send counter is bumped before sending, and a null m_socket after
		/// SocketListenerStop gives a NullReferenceException here.
		/// </summary>
		public void Send( byte[] bytData, bool blnAddDelims ) {
			this.ZALVEROSendCounter += 1;
			if ( blnAddDelims ) {
				List<byte> framed = new List<byte>( new ASCIIEncoding().GetBytes( this._msgStartDelim ) );
				framed.AddRange( bytData );
				framed.AddRange( new ASCIIEncoding().GetBytes( this._msgEndDelim ) );
				bytData = framed.ToArray();
			}
			this.m_socket.Send( bytData );

		} // end public void Send( byte[] bytData, bool blnAddDelims )
		#endregion

		#region "Listen Methods"
		/// <summary>
		/// Delimiters and handlers should be set before this call, because the new thread can
		/// receive and raise events immediately. The state becomes Listening even when the socket
		/// is null and no thread was started.
		/// </summary>
		public void StartZALVEROSocketListener() {
			if ( this.m_socket != null ) {
				this.m_byBuff = new System.Byte[ 4096 ];
				this.m_byBuffLen = 0;
				m_clientListenerThread = new System.Threading.Thread( new System.Threading.ThreadStart( SocketListenerStart ) );
				m_clientListenerThread.Name = "ZALVEROServerSocketListenerThread";
				m_clientListenerThread.Start();
			}
			this.m_SocketState = ZALVEROSocketState.Listening;
		}
		/// <summary>
		/// strBuffer lives across reads, so a message split over two Receive calls is joined before
		/// extraction; Receive blocks until data, shutdown or error.
		/// </summary>
		private void SocketListenerStart() {
			System.Text.StringBuilder strBuffer = new StringBuilder( "" );
			while ( !this.m_StopZALVEROClient ) {
				try {
					this.m_byBuffLen = this.m_socket.Receive( this.m_byBuff );
					if ( this.m_byBuffLen > 0 ) {
						this.ZALVEROReceiveCounter += 1;
						int i = 0;
						// Only leading zero bytes are counted; a read of [0, 0, '<', ...] gives i
						// = 2, while a zero later in the read stays in the text.
						while ( i < this.m_byBuffLen && m_byBuff[ i ] == 0 ) {
							++i;
						} ;

						// this is simply for to keep from writing a datarecced of the bogus 00 that gets sent from clients
						if ( i > 0 ) {
							System.Text.StringBuilder heartBeatMsg = new StringBuilder();
							if ( i > 1 ) {
								heartBeatMsg.AppendFormat( "Received {0} Heartbeats from ZALVERO", i );
							} else {
								heartBeatMsg.Append( "Received Heartbeat from ZALVERO" );
							}
						}

						// When the whole read was zero bytes, i equals m_byBuffLen and nothing is
						// appended.
						if ( i < this.m_byBuffLen ) {
							// Incoming bytes are decoded with Encoding.Default, the system code
							// page on .NET Framework, while the send methods encode with ASCII.
							strBuffer.Append( System.Text.Encoding.Default.GetString( m_byBuff, i, m_byBuffLen - i ) );
							bool messageProcessed = this.ProcessReceivedBytesQueue( ref strBuffer );
							// A message counts as handled once it is cut from the buffer, even
							// with an empty body; the flag then lets the purging thread close this
							// client.
							if ( this._closeOnReceive ) {
								if ( messageProcessed ) {
									this.m_StopZALVEROClient = true;
									this.m_markedForDeletion = true;
								}
							}
						}
					} else {
						// Receive returning 0 means the peer shut down its sending side, so the
						// loop ends and the client is flagged.
						this.m_StopZALVEROClient = true;
						this.m_markedForDeletion = true;
					}
				} catch ( System.Net.Sockets.SocketException sockEx ) {
					// WouldBlock and TimedOut only occur on a non-blocking socket or one with a
					// receive timeout, and the loop simply reads again; any other code stops the
					// thread and reports.
					switch ( sockEx.SocketErrorCode ) {
						case SocketError.WouldBlock:
							// do nothing, just keep waiting...
							break;
						case SocketError.TimedOut:
							break;
						default:
							// Always shut down the listener when an unknown network error occurs
							this.m_StopZALVEROClient = true;
							this.m_markedForDeletion = true;

							if ( this.ZALVEROSocketError != null ) {
								string strMessage = "ZALVEROSocketClient.SocketListenerStart() encountered an error";
								ZALVEROSocketErrorEventArgs args = new ZALVEROSocketErrorEventArgs( sockEx, strMessage, this.ZALVEROClientNumber );
								this.ZALVEROSocketError( this, args );
							}
							break;
					}
				}
			}
		}
        #endregion

		/// <summary>
		/// The flag is set first so the loop exits at its next check; the join waits at most one
		/// second, since a Receive already blocked does not see the flag, and the socket is then
		/// shut down and closed. The Closed event fires on every call, even when the socket was
		/// already gone.
		/// </summary>
		public void SocketListenerStop() {
			if ( this.m_socket != null ) {
				this.m_StopZALVEROClient = true;
				if ( this.m_clientListenerThread != null ) {
					try {
						this.m_clientListenerThread.Join( 1000 );
					} finally {
						this.m_clientListenerThread = null;
					}
				}
				try {
					if ( m_socket.Connected ) { this.m_socket.Shutdown( SocketShutdown.Both ); }
				} finally {
					try {
						m_socket.Close();
					} finally {
						this.m_socket = null;
					}
				}

				// Keeps the purging thread's rule true: any stopped client is removed from the
				// list.
				this.m_markedForDeletion = true;
			}
			if ( this.ZALVEROSocketClosed != null ) {
				ZALVEROSocketClosedEventArgs args = new ZALVEROSocketClosedEventArgs( this.ZALVEROClientNumber );
				this.ZALVEROSocketClosed( this, args );
			}
			this.m_SocketState = ZALVEROSocketState.Closed;
		}

		/// <summary>
		/// Extracts at most one message per call, searching both delimiters from the start of the
		/// buffer; any exception is swallowed and the call returns false.
		/// </summary>
		private bool ProcessReceivedBytesQueue( ref System.Text.StringBuilder thisSocketData ) {
			bool retVal = false;
			try {
				if ( thisSocketData.Length > 0 ) {
					int iStartPos = thisSocketData.ToString().IndexOf( this._msgStartDelim );
					int iEndPos = thisSocketData.ToString().IndexOf( this._msgEndDelim );

                    // If the first end delimiter lies before the first start delimiter, nothing is
                    // extracted and the buffer is kept as is. An empty end delimiter makes IndexOf
                    // return 0, so this test never passes.
                    if ( iStartPos >= 0 && iEndPos > 0 && iEndPos > iStartPos ) {
						string strXmlData = thisSocketData.ToString().Substring( iStartPos + this._msgStartDelim.Length, iEndPos - ( iStartPos + this._msgStartDelim.Length ) );
						// Removes from the first start-delimiter character through the last
						// end-delimiter character; text before the start delimiter stays. Example
						// with "[" and "]": "xx[abc]yy" gives start 2 and end 6, a body from index
						// 3 of length 3, "abc", and Remove(2, 6 + 1 - 2 = 5) leaves "xxyy".
						thisSocketData.Remove( iStartPos, iEndPos + this._msgEndDelim.Length - iStartPos );
						retVal = true;

						// An empty body is still consumed but raises no event.
						if ( !string.IsNullOrEmpty( strXmlData ) ) {
							this.dataReceived( strXmlData );
						}
					}
				}
			} catch ( Exception ) {
			}
			return retVal;
		}

		#region "event generators"
		/// <summary>
		/// Public, so outside code can also push text through the same event as if it had been
		/// received.
		/// </summary>
		public void dataReceived( string dataBuffer ) {
			if ( this.ZALVEROSocketDataReceived != null ) {
				ZALVEROSocketDataReceivedEventArgs args = new ZALVEROSocketDataReceivedEventArgs( dataBuffer, this.ZALVEROClientNumber );
				this.ZALVEROSocketDataReceived( this, args );
			}
		}
		#endregion

	} // end public class ZALVEROSocketClient
	#endregion
	
	#region "ZALVEROSocketClientList"
	/// <summary>
	/// Holds clients sorted ascending by client number. It does no locking of its own; callers lock
	/// on the list instance, the same monitor Dispose takes.
	/// </summary>
	public class ZALVEROSocketClientList: System.Collections.IEnumerable, IDisposable {
		private bool _disposed = false;
		private System.Collections.Generic.List<ZALVEROSocketClient> m_ZALVEROSocketClientList;

		public int Count { get { return this.m_ZALVEROSocketClientList.Count; } }
		public ZALVEROSocketClientList() {
			this.m_ZALVEROSocketClientList = new System.Collections.Generic.List<ZALVEROSocketClient>();
		}
		#region "IDisposable implementation"
		public void Dispose() {
			// lock(this) shares a monitor with the connection's lock on m_ZALVEROClients, because
			// both refer to this same object.
			lock ( this ) {
				this.Dispose( true );
				GC.SuppressFinalize( this );
			}
		}
		/// <summary>
		/// Stops every client, then drops the inner list, after which members that touch it throw
		/// NullReferenceException.
		/// </summary>
		protected virtual void Dispose( bool disposing ) {
			if ( !this._disposed ) {
				if ( disposing ) {
					foreach ( ZALVEROSocketClient item in this.m_ZALVEROSocketClientList ) {
						item.SocketListenerStop();
					}
					this.m_ZALVEROSocketClientList = null;
					this._disposed = true;
				}
			}
		}
		#endregion

		/// <summary>
		/// Re-sorting after each add keeps index order ascending by client number, so this[0] is
		/// the lowest number.
		/// </summary>
		public virtual void Add( ZALVEROSocketClient newZALVEROSocketClient ) {
			this.m_ZALVEROSocketClientList.Add( newZALVEROSocketClient );
			this.Sort();
		}
		/// <summary>
		/// Removes every entry with that number without stopping it or detaching handlers; the
		/// purging thread does both before calling this.
		/// </summary>
		public virtual void Remove( int clientNumber ) {
			this.m_ZALVEROSocketClientList.RemoveAll( ( socketClient ) => { return socketClient.ZALVEROClientNumber == clientNumber; } );
		}

        #region "indexers"
        /// <summary>
        /// Index is a position in the sorted order, not a client number; getSocketClient looks up
        /// by number.
        /// </summary>
        public virtual ZALVEROSocketClient this[ Int32 Index ] {
			get {
				return this.m_ZALVEROSocketClientList[ Index ];
			}
		}
		/// <summary>
		/// Linear scan returning the first match, or null when no client has that number.
		/// </summary>
		public virtual ZALVEROSocketClient getSocketClient( int clientNumber ) {
			foreach ( ZALVEROSocketClient item in this.m_ZALVEROSocketClientList ) {
				if ( item.ZALVEROClientNumber == clientNumber ) {
					return item;
				}
			}
			return null;
		}
        #endregion

        #region "Send Methods"
		/// <summary>
		/// Sends to every client with a matching number. When none match, the data goes to the
		/// first client in sorted order and true is returned, so false means only that the list is
		/// empty; for clients 3 and 5, number 4 sends to client 3.
		/// </summary>
		public bool sendData( int clientNumber, byte[] bytData, bool blnAddDelims ) {
			bool foundClient = false;
			foreach ( ZALVEROSocketClient thisClient in this.m_ZALVEROSocketClientList ) {
				if ( thisClient.ZALVEROClientNumber == clientNumber ) {
					thisClient.Send( bytData, blnAddDelims );
					foundClient = true;
				}
			}
			if ( !foundClient ) {
				foreach ( ZALVEROSocketClient thisClient in this.m_ZALVEROSocketClientList ) {
					thisClient.Send( bytData, blnAddDelims );
					return true;
				}
			}
			return foundClient;
		}
		/// <summary>
		/// Encodes with ASCII, then routes exactly like the byte overload.
		/// </summary>
		public bool sendData( int clientNumber, string strData, bool blnAddDelims ) {
			return this.sendData( clientNumber, new ASCIIEncoding().GetBytes( strData ), blnAddDelims );
		}
        #endregion

        public void Sort() {
			this.m_ZALVEROSocketClientList.Sort( ( f1, f2 ) => { return f1.ZALVEROClientNumber.CompareTo( f2.ZALVEROClientNumber ); } );
		}
		public void Clear() {
			this.m_ZALVEROSocketClientList.Clear();
		}

        #region "IEnumerable members"
        /// <summary>
        /// Yields by index and rereads Count each step, so unlike List's own enumerator it does not
        /// throw when the list changes during a loop, though items can then be skipped or seen
        /// twice.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() {
			for ( int i = 0; i < this.m_ZALVEROSocketClientList.Count; i++ ) {
				yield return this.m_ZALVEROSocketClientList[ i ];
			}
		}
        #endregion

    } // end public class ZALVEROSocketClientList
    #endregion
    
    #region "ZALVERO_TCP_Connection"
    /// <summary>
    /// Server side: binds and listens, runs the accept and purging threads, and forwards each
    /// client's events with itself as sender.
    /// </summary>
    public class TCP_ZALVERO_Connection: IDisposable {

		private bool disposed = false;
		/// <summary>
		/// killServer disposes and nulls this list; StartZALVEROServer recreates it when null.
		/// </summary>
		private ZALVEROSocketClientList m_ZALVEROClients = new ZALVEROSocketClientList();
		private int m_ZALVEROPort = 7895;
		/// <summary>
		/// A value containing '.' binds to that IPv4 address, anything else binds to any address;
		/// closeServer also connects here to wake the accept loop.
		/// </summary>
		private string m_IMCIPAddress = "127.0.0.1";
		/// <summary>
		/// Last client number handed out; the accept loop increments before use, so numbering
		/// starts at 1.
		/// </summary>
		private int ZALVEROClientCounter = 0;
		private ZALVEROSocketState m_SocketState;
		/// <summary>
		/// Copied onto each client when it is accepted, so later changes reach only clients
		/// accepted afterwards.
		/// </summary>
		private string _msgStartDelim = string.Empty;
		private string _msgEndDelim = string.Empty;

		#region "Read only events"
		public event ZALVEROSocketDataReceivedEventHandler ZALVEROSocketDataReceived;
		public event ZALVEROSocketClosedEventHandler ZALVEROSocketClosed;
		public event ZALVEROSocketConnectionRequestedEventHandler ZALVEROSocketConnectionRequested;
		public event ZALVEROSocketErrorEventHandler ZALVEROSocketError;
		public event ZALVEROSocketSendCompletedEventHandler ZALVEROSocketSendCompleted;
		#endregion

		#region "Read only properties"
		public ZALVEROSocketState SocketState {
			get { return this.m_SocketState; }
		}
		public enmWebServiceConnectionStatus ConnectionStatus {
			get { return this.m_connectionStatus; }
		}
		public string MsgStartDelim {
			get { return this._msgStartDelim; }
			set { this._msgStartDelim = value; }
		}
		public string MsgEndDelim {
			get { return this._msgEndDelim; }
			set { this._msgEndDelim = value; }
		}
		#endregion

		#region "Socket Variables"
		private System.Net.Sockets.Socket m_ZALVEROListener;

		private System.Threading.Thread m_ZALVEROServerThread;
		private System.Threading.Thread m_ZALVEROPurgingThread;
		
		/// <summary>
		/// Loop flags for the accept and purging threads, cleared by StartZALVEROServer and set by
		/// closeServer.
		/// </summary>
		private bool m_ZALVEROStopServer = false;
		private bool m_ZALVEROStopPurging = false;

        public enum enmWebServiceConnectionStatus : int {
            NotConnected = 0
            , Connected = 1
            , TryingToConnect = 2
            , Other = 3
        };
        /// <summary>
        /// Moves NotConnected to TryingToConnect during StartZALVEROServer, then to Connected or
        /// back to NotConnected.
        /// </summary>
        private enmWebServiceConnectionStatus m_connectionStatus = enmWebServiceConnectionStatus.NotConnected;
		#endregion

		#region "Constructors"
		public TCP_ZALVERO_Connection() { }
		/// <summary>
		/// A null address throws NullReferenceException at Length; an empty one keeps the default
		/// address.
		/// </summary>
		public TCP_ZALVERO_Connection( string IPAddress, int hostPort ) {
			if ( IPAddress.Length > 0 )
				this.m_IMCIPAddress = IPAddress;
			this.m_ZALVEROPort = hostPort;
		}
		/// <summary>
		/// Same as the overload above with the parameters swapped.
		/// </summary>
		public TCP_ZALVERO_Connection( int hostPort, string IPAddress ) {
			if ( IPAddress.Length > 0 )
				this.m_IMCIPAddress = IPAddress;
			this.m_ZALVEROPort = hostPort;
		}
		public TCP_ZALVERO_Connection( string IPAddress ) {
			if ( IPAddress.Length > 0 )
				this.m_IMCIPAddress = IPAddress;
		}
		public TCP_ZALVERO_Connection( int hostPort ) {
			this.m_ZALVEROPort = hostPort;
		}
		#endregion

		#region IDisposable implemenatation
		public void Dispose() {
			this.Dispose( true );
			GC.SuppressFinalize( this );
        }

		protected virtual void Dispose( bool disposing ) {
			if ( !this.disposed ) {
				if ( disposing ) {
					this.killServer( enmSessionShutdownReason.Unknown );
				}
				this.disposed = true;
			}
		}
        #endregion

        #region "Start and Stop Methods"
        /// <summary>
        /// Acts only from NotConnected; a second call while TryingToConnect or Connected returns
        /// false and changes nothing. Clients left over from stopServer are cleared first.
        /// </summary>
        public bool StartZALVEROServer() {
			if ( this.m_connectionStatus == enmWebServiceConnectionStatus.NotConnected ) {
				this.m_connectionStatus = enmWebServiceConnectionStatus.TryingToConnect;
				if ( this.m_ZALVEROClients == null ) {
					this.m_ZALVEROClients = new ZALVEROSocketClientList();
				}
				this.m_ZALVEROClients.Clear();
				this.m_ZALVEROStopServer = false;
				this.m_ZALVEROStopPurging = false;
				System.Net.IPEndPoint ePoint;

				// see if they have specified an IP address or leave it at the default of any address
				if ( this.m_IMCIPAddress.Contains( "." ) ) {
					ePoint = new System.Net.IPEndPoint( System.Net.IPAddress.Parse( this.m_IMCIPAddress ), this.m_ZALVEROPort );
				} else {
					ePoint = new System.Net.IPEndPoint( System.Net.IPAddress.Any, this.m_ZALVEROPort );
				}
				this.m_ZALVEROListener = new System.Net.Sockets.Socket( AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp );
				try {
					this.m_ZALVEROListener.Bind( ePoint );
				} catch ( SocketException sockEx ) {
					if ( sockEx.SocketErrorCode != SocketError.Success ) {
						string strMessage = sockEx.Message + " - Connection to local Push Web Service - " + ePoint.ToString();
                    }
					switch ( sockEx.SocketErrorCode ) {
						case SocketError.AddressAlreadyInUse:
							this.setZALVEROInterfaceStatus( "Address to local Push Web Service Already in Use - " + ePoint.ToString(), true );
							return false;
						case SocketError.AddressNotAvailable:
							this.setZALVEROInterfaceStatus( "Address to local Push Web Service Not Available - " + ePoint.ToString(), true );
							return false;
						case SocketError.ConnectionReset:
							this.setZALVEROInterfaceStatus( "Connection Reset to local Push Web Service - " + ePoint.ToString(), true );
							return false;
						case SocketError.IsConnected:
							this.setZALVEROInterfaceStatus( "Already Connected to local Push Web Service - " + ePoint.ToString(), true );
							return false;
						case SocketError.NetworkDown:
							this.setZALVEROInterfaceStatus( "Network is Down to local Push Web Service - " + ePoint.ToString(), true );
							return false;
						case SocketError.Success:
							this.setZALVEROInterfaceStatus( "Successfully Connected to local push Web Service!", false );
							return true;
						case SocketError.SystemNotReady:
							this.setZALVEROInterfaceStatus( "Network is Unavailable to local Push Web Service - " + ePoint.ToString(), true );
							return false;
						case SocketError.TimedOut:
							this.setZALVEROInterfaceStatus( "Connection Timed Out to Local Push Web Service - " + ePoint.ToString(), true );
							return false;
						default:
							this.setZALVEROInterfaceStatus( sockEx.Message + " - to Local Push Web Service - " + ePoint.ToString(), true );
							return false;
					}
				}
				// Allows up to 25 pending connections in the backlog.
				this.m_ZALVEROListener.Listen( 25 );
				this.m_ZALVEROServerThread = new System.Threading.Thread( new System.Threading.ThreadStart( this.ServerThreadStart ) );
				this.m_ZALVEROServerThread.Name = "ZALVEROServerThread";
				this.m_ZALVEROServerThread.Start();
				this.m_ZALVEROPurgingThread = new System.Threading.Thread( new System.Threading.ThreadStart( this.PurgingThreadStart ) );
				this.m_ZALVEROPurgingThread.Name = "ZALVEROPurgingthread";
				// The purging thread only does cleanup, so it runs at lowest priority.
				this.m_ZALVEROPurgingThread.Priority = System.Threading.ThreadPriority.Lowest;
				this.m_ZALVEROPurgingThread.Start();
				// Connected is set only after both threads have started.
				this.m_connectionStatus = enmWebServiceConnectionStatus.Connected;
				return true;
			}
			return false;
		}
		/// <summary>
		/// The message box runs on the calling thread and blocks it until dismissed.
		/// </summary>
		private void setZALVEROInterfaceStatus( string strStatus, bool showMessageBox ) {
			if ( showMessageBox )
				MessageBox.Show( strStatus, "Connection Error to Local Push Web Service", MessageBoxButtons.OK, MessageBoxIcon.Error );
			this.m_connectionStatus = enmWebServiceConnectionStatus.NotConnected;
			if ( this.m_ZALVEROListener.Connected == true ) {
				this.m_ZALVEROListener.Disconnect( true );
			}
		}
		/// <summary>
		/// Unlike stopServer, also disposes and nulls the client list.
		/// </summary>
		public void killServer( enmSessionShutdownReason enmShutDownReason ) {
			this.closeServer( true, enmShutDownReason );
			this.m_connectionStatus = enmWebServiceConnectionStatus.NotConnected;
		}
		public void stopServer( enmSessionShutdownReason enmShutDownReason ) {
			this.closeServer( false, enmShutDownReason );
			this.m_connectionStatus = enmWebServiceConnectionStatus.NotConnected;
		}
		/// <summary>
		/// Order matters: stop flag, wake Accept, join the accept thread, close the listener, then
		/// stop purging before the client list is touched, since the purging loop locks on and
		/// enumerates that list.
		/// </summary>
		private void closeServer( bool killServer, enmSessionShutdownReason enmShutDownReason ) {
			this.m_ZALVEROStopServer = true;
			if ( this.m_ZALVEROListener != null ) {
				// A blocking Accept returns only when a connection arrives, so a throwaway
				// connection to its own address and port wakes it; the accept loop checks the stop
				// flag after Accept and builds no client for that socket.
				if ( this.m_ZALVEROListener.Blocking && this.m_ZALVEROListener.IsBound ) {
					using ( System.Net.Sockets.Socket s = new System.Net.Sockets.Socket( AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp ) ) {
						s.Connect( this.m_IMCIPAddress, this.m_ZALVEROPort );
						s.Shutdown( System.Net.Sockets.SocketShutdown.Both );
						s.Close();
					}
				}
			}
			if ( this.m_ZALVEROServerThread != null ) {
				// Waits at most one second, then aborts the accept thread if it is still running.
				this.m_ZALVEROServerThread.Join( 1000 );
				if ( this.m_ZALVEROServerThread.IsAlive ) {
					this.m_ZALVEROServerThread.Abort();
				}
				this.m_ZALVEROServerThread = null;
			}
			if ( this.m_ZALVEROListener != null ) {
				if ( this.m_ZALVEROListener.Connected ) {
					this.m_ZALVEROListener.Shutdown( SocketShutdown.Both );
				}
				this.m_ZALVEROListener.Close();
            }
			this.m_ZALVEROStopPurging = true;
			if ( this.m_ZALVEROPurgingThread != null ) {
				// The 1.5 second wait exceeds the purging loop's one second sleep, so that loop
				// normally sees the flag before the wait runs out.
				this.m_ZALVEROPurgingThread.Join( 1500 );
				if ( this.m_ZALVEROPurgingThread.IsAlive ) {
					this.m_ZALVEROPurgingThread.Abort();
				}
				this.m_ZALVEROPurgingThread = null;
			}
			// Clear empties the list either way; only a kill also disposes and nulls it, which is
			// why StartZALVEROServer recreates it.
			if ( this.m_ZALVEROClients != null ) {
				this.m_ZALVEROClients.Clear();
				if ( killServer == true ) {
					this.m_ZALVEROClients.Dispose();
					this.m_ZALVEROClients = null;
				}
			}
			if ( this.m_ZALVEROListener != null ) {
				this.m_ZALVEROListener.Dispose();
				this.m_ZALVEROListener = null;
			}
		}
        #endregion

        #region "Event Call-Throughs"
        /// <summary>
        /// Rebuilds the args and raises with this connection as sender; the other call-throughs
        /// pass the client's args on unchanged.
        /// </summary>
        private void onZALVEROSocketDataReceived( object sender, ZALVEROSocketDataReceivedEventArgs e ) {
			if ( this.ZALVEROSocketDataReceived != null ) {
				ZALVEROSocketDataReceivedEventArgs args = new ZALVEROSocketDataReceivedEventArgs( e.ZALVEROClientDataReceived, e.ZALVEROClientNumber );
				this.ZALVEROSocketDataReceived( this, args );
			}
		}
		private void onZALVEROSocketSendCompleted( object sender, ZALVEROSocketSendCompletedEventArgs e ) {
			if ( this.ZALVEROSocketSendCompleted != null ) {
				this.ZALVEROSocketSendCompleted( this, e );
			}
		}
		private void onZALVEROSocketError( object sender, ZALVEROSocketErrorEventArgs e ) {
			if ( this.ZALVEROSocketError != null ) {
				this.ZALVEROSocketError( this, e );
			}
		}
		private void onZALVEROSocketConnectionRequested( object sender, ZALVEROSocketConnectionRequestedEventArgs e ) {
			if ( this.ZALVEROSocketConnectionRequested != null ) {
				this.ZALVEROSocketConnectionRequested( this, e );
			}
		}
		private void onZALVEROSocketClosed( object sender, ZALVEROSocketClosedEventArgs e ) {
			if ( this.ZALVEROSocketClosed != null ) {
				this.ZALVEROSocketClosed( this, e );
			}
        }
        #endregion

        #region "Thread Start Methods"
        /// <summary>
        /// Accept blocks until a client connects; each accepted socket becomes a numbered client
        /// with its own listener thread.
        /// </summary>
        private void ServerThreadStart() {
			System.Net.Sockets.Socket newSock = null;
			ZALVEROSocketClient socketClient = null;
			while ( !this.m_ZALVEROStopServer ) {
				try {
					newSock = this.m_ZALVEROListener.Accept();
					if ( !this.m_ZALVEROStopServer ) {
						// Past that limit the counter wraps to 0, so the next client number is 1
						// and numbers stay positive.
						if ( ZALVEROClientCounter > 0x7fffff9b ) {
							ZALVEROClientCounter = 0;
						}
						int newCount = ++this.ZALVEROClientCounter;
						socketClient = new ZALVEROSocketClient( newSock, newCount );
						try {
							socketClient.MsgEndDelim = this._msgEndDelim;
							socketClient.MsgStartDelim = this._msgStartDelim;
							// Every accepted client therefore closes after its first complete
							// message.
							socketClient.CloseOnReceive = true;
							// capture it's events packaged as a TCP_ZALVERO_Connection events
							socketClient.ZALVEROSocketDataReceived += new ZALVEROSocketDataReceivedEventHandler( onZALVEROSocketDataReceived );
							socketClient.ZALVEROSocketClosed += new ZALVEROSocketClosedEventHandler( onZALVEROSocketClosed );
							socketClient.ZALVEROSocketConnectionRequested += new ZALVEROSocketConnectionRequestedEventHandler( onZALVEROSocketConnectionRequested );
							socketClient.ZALVEROSocketError += new ZALVEROSocketErrorEventHandler( onZALVEROSocketError );
							socketClient.ZALVEROSocketSendCompleted += new ZALVEROSocketSendCompletedEventHandler( onZALVEROSocketSendCompleted );

							// Same monitor as the purging thread and the list's Dispose, so adding
							// never overlaps a purge.
							lock ( this.m_ZALVEROClients ) {
								this.m_ZALVEROClients.Add( socketClient );
							}
							socketClient.StartZALVEROSocketListener();
						} finally {
							socketClient = null;
						}
					}
				} catch ( SocketException sockEx ) {
					// Any socket error from Accept ends the loop for good; it is reported with
					// client number 0.
					this.m_ZALVEROStopServer = true;
					if ( this.ZALVEROSocketError != null ) {
						string strMessage = "TCP_StatePlugListener.ServerThreadStart() encountered an error";
						ZALVEROSocketErrorEventArgs args = new ZALVEROSocketErrorEventArgs( sockEx, strMessage, 0 );
                        this.ZALVEROSocketError( this, args );
					}
				}
			}
		}
		/// <summary>
		/// About once a second, under the list lock, stops flagged clients, detaches this
		/// connection's handlers and removes them.
		/// </summary>
		private void PurgingThreadStart() {
			while ( !this.m_ZALVEROStopPurging ) {
				ArrayList outdatedClients = new ArrayList();
				lock ( this.m_ZALVEROClients ) {
					foreach ( ZALVEROSocketClient item in this.m_ZALVEROClients ) {
						if ( item.MarkedForDeletion ) {
							outdatedClients.Add( item );

							// Stopping raises the client's Closed event, which still reaches
							// onZALVEROSocketClosed because the handlers are detached only
							// afterwards.
							item.SocketListenerStop();
							// Removing with a new delegate works because delegate equality
							// compares target and method.
							item.ZALVEROSocketDataReceived -= new ZALVEROSocketDataReceivedEventHandler( this.onZALVEROSocketDataReceived );
							item.ZALVEROSocketClosed -= new ZALVEROSocketClosedEventHandler( this.onZALVEROSocketClosed );
							item.ZALVEROSocketConnectionRequested -= new ZALVEROSocketConnectionRequestedEventHandler( this.onZALVEROSocketConnectionRequested );
							item.ZALVEROSocketError -= new ZALVEROSocketErrorEventHandler( this.onZALVEROSocketError );
							item.ZALVEROSocketSendCompleted -= new ZALVEROSocketSendCompletedEventHandler( this.onZALVEROSocketSendCompleted );
						}
					}
					// Removal happens after the foreach, so the list is not changed while it is
					// being enumerated.
					for ( int i = 0; i < outdatedClients.Count; i++ ) {
						this.m_ZALVEROClients.Remove( ( (ZALVEROSocketClient)outdatedClients[ i ] ).ZALVEROClientNumber );
					}
				}
				outdatedClients = null;
				System.Threading.Thread.Sleep( 1000 );
			}
        }
        #endregion
    } // end public class TCP_ZALVERO_Connection
    #endregion

} // end namespace DrabeTec.ZalveroSocket
