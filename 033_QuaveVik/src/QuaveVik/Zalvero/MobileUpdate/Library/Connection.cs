using System;
using System.Collections;
using Microsoft.CSharp;



using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace QuaveVik.Zalvero.MobileUpdate.Library
{
  /// <summary>
  /// Connection manages the tx/rx of the VehicleCommsObj to and from the server
  /// </summary>
  public class Connection
  {
    public delegate void StatusDelegate(Status s, object state);
    public delegate void SendCallbackDelegate(bool success, object state);
    public delegate void ReceiveCallbackDelegate(byte[] msg, object state);
    public delegate void ErrorDelegate(string sError);

    /// <summary>
    /// Status messages to be sent back to VehicleCommsObj
    /// </summary>
    public enum Status { NOT_CONNECTED, CONNECTED, DISCONNECTED }

    ///Callback methods and objects
    protected static ErrorDelegate ErrorCallback = null;
    protected class SendingTransaction
    {
      public byte[] buffer;
      public SendCallbackDelegate cb;
      public object obj;
    }


    ///Other objects
    protected static Log Logging = null;

    ///Constants
    public static int SendQueueMaxSize = 100;
    protected static string SEPERATOR = "#;#;";
    protected static string CONNECTION_FOCIBLY_CLOSED = "An existing connection was forcibly closed by the remote host";
    /// <summary>
    /// Connection Constructor - need to call Connect function
    /// </summary>
    public Connection(Log logging, Crypto crypto, ErrorDelegate errorDelegate)
    {
      ErrorCallback = errorDelegate;
      Logging = logging;
      m_Crypto = crypto;
      KeepAliveMsg = new byte[m_Crypto.HeaderLength];
      private_Constructor();
    }

    /// <summary>
    /// Registers this instance with the handling thread and sets up buffers, callbacks and the keep alive timer
    /// </summary>
    void private_Constructor()
    {
      lock (ObjectArray)
      {
        ObjectArray.Add(this);
      }
      m_LastReceiveTime = DateTime.Now;
      ResetStorageBuffer();
      SendArray = new ArrayList();
      SendCallback = new AsyncCallback(SendCompleteMethod);
      ReceiveCallback = new AsyncCallback(ReceiveMethod);
      KeepAliveTimer = new System.Threading.Timer(new TimerCallback(KeepAliveTimeoutCallback), null, -1, -1);
      RetryConnectTimer = new System.Threading.Timer(new TimerCallback(RetryConnectTimeoutCallback), null, -1, -1);
    }

    #region private, static thread handler
    #region private, static memebers
    /// <summary>
    /// List of all instances of Connection being managed
    /// </summary>
    static ArrayList ObjectArray;
    /// <summary>
    /// manages all callbacks for the Connection Object(s)
    /// </summary>
    static Thread ContextThread;
    /// <summary>
    /// Event signal to indicate a flag has been set for Thread to handle
    /// </summary>
    static ManualResetEvent EventSignal;
    #endregion
    #region private, static methods
    /// <summary>
    /// Initialization static call, this must be called before any Connection.Connect can be performed
    /// </summary>
    public static void InitializeThread()
    {
      //create the event
      EventSignal = new ManualResetEvent(false);
      ObjectArray = new ArrayList();
      //create the thread
      ContextThread = new Thread(new ThreadStart(HandleThread));
      //set it to background so the thread is terminated when the applicaiton closes
      ContextThread.IsBackground = true;
      ContextThread.Start();
    }
    /// <summary>
    /// This method kills all thread related functions
    /// </summary>
    public static void TerminateThread()
    {
      if (EventSignal != null)
      {
        //close the event - note that the signaling must be complete before calling this
        EventSignal.Close();
      }
      EventSignal = null;
      if (ContextThread != null)
      {
        //terminate the thread
        ContextThread.Abort();
      }
      ContextThread = null;
    }
    /// <summary>
    /// Main Handling method for all Connection objects
    /// </summary>
    static void HandleThread()
    {
      while (true)
      {
        try
        {
          try
          {
            EventSignal.WaitOne();
          }
          catch
          {
            continue;
          }
          if (!EventSignal.Reset())
          {
            throw new Exception("Event did not reset");
          }
          ArrayList tempArray = new ArrayList();
          int count;
          lock (ObjectArray)
          {
            count = ObjectArray.Count;
            for (int i = 0; i < count; ++i)
            {
              tempArray.Add(ObjectArray[i]);
            }
          }
          for (int i = 0; i < count; ++i)
          {
            Connection connectionObject = (Connection)tempArray[i];
            //handle an connection request
            if (connectionObject.ConnectFlag)
            {
              connectionObject.ConnectFlag = false;
              connectionObject.ExecuteConnection();
            }
            //handle a send request
            if (connectionObject.SendFlag)
            {
              connectionObject.SendFlag = false;
              if (connectionObject.PleaseRecoverSend)
              {
                connectionObject.PleaseRecoverSend = false;
                connectionObject.ExecuteSend();
              }
              else if (connectionObject.CurrentSend == null)
              {
                connectionObject.ExecuteSend();
              }
            }
            //handle a send complete request
            if (connectionObject.SendCompleteFlag)
            {
              connectionObject.SendCompleteFlag = false;
              connectionObject.ExecuteSendComplete();
            }
            //handle a receive request
            if (connectionObject.RecvFlag)
            {
              connectionObject.RecvFlag = false;
              connectionObject.m_LastReceiveTime = DateTime.Now;
              connectionObject.ExecuteReceive();
            }
            //handle a KeepAlive request
            if (connectionObject.KeepAliveFlag)
            {
              connectionObject.KeepAliveFlag = false;
              connectionObject.ExecuteKeepAlive();
            }
            if (connectionObject.m_LastReceiveTime.AddMinutes(15) < DateTime.Now)
            {
              connectionObject.RecoverFlag = true;
            }
            //handle a recovery request
            if (connectionObject.RecoverFlag)
            {
              Logging.Send(Log.Level.LOW, "Recover Flag True");
              connectionObject.ExecuteRecovery();
              if (!connectionObject.ServerMode)
              {
                Thread.Sleep(500);
              }

              connectionObject.ReceiveResult = null;
              connectionObject.RecvFlag = false;
              connectionObject.RecoverFlag = false;
            }
          }//for - loop for all connections
          tempArray.Clear();
          tempArray = null;
        }
        catch (Exception e)
        {
          //if we get a thread abort, then don't report it
          if (!(e is ThreadAbortException))
          {
            //else, log the error and keep handling
            string s = "An error occurred. Please contact the adminstrator with the following information:\n\n";
            s += e.ToString();
            Logging.Send(Log.Level.CRITICAL, "THREAD: " + e.ToString());
            if (ErrorCallback != null)
            {
              ErrorCallback(s);
            }
          }
        }
      }//while
    } //Start
    #endregion
    #endregion

    #region instance
    #region members
    /// <summary>
    /// KeepAliveTimeout in seconds, if set to -1 then timer not set
    /// </summary>
    int KeepAliveTimeout = -1;

    bool m_connectOnlyWhileInHotspot = true;

    Thread m_searchForHotspotConnectionThread = null;
    protected DateTime m_LastReceiveTime = DateTime.Now;
    protected bool Connected = false; //true if Connect has been called
    bool ConnectFlag = false; //flag to signal the Connect routine to proceed
    protected Socket m_socket = null; //the Socket object associated with this Connection
    //those are pointers which are set by calling function
    protected StatusDelegate ConnectionCallback; //callback for connection status
    string m_serverNameOrIP;//server to connect to
    int m_remotePort;//port of the server subroutine

    protected bool m_UseDefaultCryptoForFirstMsg = true;
    string m_localEndpointMask;
    protected bool ServerMode = false;
    bool Released = false; //true if Release has been called
    //Send Variables
    protected SendingTransaction CurrentSend = null;
    bool SendFlag = false; //flag to signal the Send routine to proceed
    protected ArrayList SendArray; //Queued up Send messages
    IAsyncResult SendResult; //Send Result Object
    protected AsyncCallback SendCallback; //Send Callback pointer
    bool SendCompleteFlag = false; //flag to signal the Send Complete routine to proceed
    bool RecoverFlag = false; //flag to signal the Recovery routine to proceed
    bool PleaseRecoverSend = false;
    //Receive Variables
    protected ReceiveCallbackDelegate Callback; //callback delegate for incoming receive-messages
    byte[] StorageBuffer; //the buffer used when receiving the incoming messages
    int StorageBufferPosition = 0; //the position in StorageBuffer where the offset to store the received data is
    bool ReceivedPacketHeader = false; //true if we've successfully received the standard packet header
    int ReceivePacketSize = 0; //the length of the packet we are going to receive.
    bool RecvFlag = false; //flag to signal the receive routine to proceed
    int RecvBytes; //size of receide buffer
    protected AsyncCallback ReceiveCallback; //callback pointer for receive
    IAsyncResult ReceiveResult; //result object for receive
    protected Object ReceiveAndStatusObject; //State object to keep track of what object called this functin
    //Keep Alive Variables
    bool KeepAliveFlag = false; //flag to signal the keep alive routine to proceed
    int KeepAliveIncomingCount = 0; //number of rx bytes since last check
    int KeepAliveOutgoingCount = 0; //number of tx bytes since last check
    System.Threading.Timer KeepAliveTimer; //this is a timer object to signal the ProcessKeepAliveFlag to proceed
    System.Threading.Timer RetryConnectTimer; //timer to signal another connection attempt
    bool KeepAlivePending = false; //Boolean to check if a keepalive message has been sent and we're waiting for a reply
    byte[] KeepAliveMsg;//keep alive message to be sent (random bytes)
    const byte KeepAliveHeader = 7;

    #endregion
    #region methods
    /// <summary>
    /// Called from managing class (VehicleCommsObj) to request a connection.
    /// </summary>
    /// <param name="regid">RegistrationID of this MobileUnit</param>
    /// <param name="server">server address to connect to</param>
    /// <param name="port">port of the server subroutine</param>
    /// <param name="cb">callback for receive</param>
    /// <param name="cs">callback for connection status</param>
    /// <param name="state">the object that is calling</param>
    /// <param name="keepAliveTimeout">Timeout between when the conection is tested, in seconds. 
    /// -1 means no keep alive testing</param>
    public void Connect(String regid, String server, int port, ReceiveCallbackDelegate cb, StatusDelegate cs, object state, int keepAliveTimeout)
    {
      m_RegistrationID = regid;
      if(m_RegistrationID.Length < RegistrationIDMin || m_RegistrationID.Length > RegistrationIDMax)
      {
        throw new Exception("Bad RegistrationID length");
      }
      KeepAliveTimeout = keepAliveTimeout; //in seconds
      ReceiveAndStatusObject = state;
      private_Connect(server, port, cb, cs);
    }//Connect
    /// <summary>
    /// Transmits data to the already-connected socket
    /// </summary>
    /// <param name="buff"></param>
    /// <param name="cb"></param>
    /// <param name="state"></param>
    public void Send(byte[] buff, SendCallbackDelegate cb, object state)
    {
      private_Send(buff, cb, state);
    }//Send
    /// <summary>
    /// Releases the object from beging managed
    /// </summary>
    public void Release()
    {
      if (Released)
      {
        return;
      }
      Released = true;
      lock (ObjectArray)
      {
        try
        {
          int index = ObjectArray.IndexOf(this);
          if (index != -1)
          {
            ObjectArray.RemoveAt(index);
          }
        }
        catch
        {
          //continue
        }
      }//critical section
      try
      {//Release sokcet
        if (m_socket != null)
        {
          try
          {
            m_socket.Shutdown(SocketShutdown.Both);
          }
          catch
          {
            //continue
          }
          m_socket.Close();
          m_socket = null;
        }
      }
      catch
      {
        //continue
      }
      lock (SendArray)
      {
        try
        {
          //Release transactions
          while (SendArray.Count > 0)
          {
            CurrentSend = (SendingTransaction)SendArray[0];
            if (CurrentSend.cb != null)
            {
              CurrentSend.cb(false, CurrentSend.obj);
            }
            CurrentSend.cb = null;
            CurrentSend.obj = null;
            SendArray.Remove(CurrentSend);
            CurrentSend = null;
          }
          if (SendArray != null)
          {
            SendArray.Clear();
          }
          SendArray = null;
        }
        catch
        {
          //continue
        }
      }
      if (CurrentSend != null)
      {
        if (CurrentSend.cb != null)
        {
          CurrentSend.cb(false, CurrentSend.obj);
        }
        CurrentSend.cb = null;
        CurrentSend.obj = null;
        CurrentSend = null;
      }
      ReceiveAndStatusObject = null;
      //All arrays
      if (StorageBuffer != null)
      {
        StorageBuffer = null;
      }
      if (KeepAliveMsg != null)
      {
        KeepAliveMsg = null;
      }
      //AsyncCallbacks
      ReceiveCallback = null; ;
      SendCallback = null;
      //CallbackDelegates
      ConnectionCallback = null;
      m_RegistrationID = null;
      Callback = null;
      //AsyncResults
      SendResult = null;
      ReceiveResult = null;
      //Timer
      try
      {
        StopKeepAliveTimer();
      }
      catch
      {
        //continue
      }
      KeepAliveTimer = null;
      //Done
    }//Release
    public void WaitUntilCanSend(int maxWaitSeconds)
    {
      DateTime start = DateTime.Now;
      while (SendArray.Count > SendQueueMaxSize * 0.9 && (maxWaitSeconds == 0 || start.AddSeconds(maxWaitSeconds) > DateTime.Now))
      {
        Thread.Sleep(1000);
      }
    }
    /// <summary>
    /// sends data to the associated socket : called by publicly exposed Send method
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="cb"></param>
    /// <param name="state"></param>
    void private_Send(byte[] msg, SendCallbackDelegate cb, object state)
    {
      if (SendArray.Count > SendQueueMaxSize)
      {
        Logging.Send(Log.Level.CRITICAL, "Send Queue LARGE - " + SendArray.Count);
        if (cb != null)
        {
          cb(false, state);
        }
        return;
      }
      SendingTransaction st = new SendingTransaction();
      st.buffer = msg;
      st.cb = cb;
      st.obj = state;
      if (Released)
      {
        if (cb != null)
        {
          cb(false, state);
        }
        return;
      }
      lock (SendArray)
      {
        SendArray.Add(st);
        SendFlag = true;
        EventSignal.Set();
      }//critical section
    }//Send
    /// <summary>
    /// Processes the Send Flag
    /// called from within HandleThread
    /// </summary>
    void ExecuteSend()
    {
      if (!Connected || m_socket == null)
      {
        return;
      }
      if (CurrentSend == null)
      {
        lock (SendArray)
        {
          if (SendArray.Count > 0)
          {
            //get the first entry
            CurrentSend = (SendingTransaction)SendArray[0];
            //remove first entry
            SendArray.Remove(CurrentSend);
          }
          else
          {//nothing to sent and no active send transaction
            return;
          }
        }//critical section
      }//send transaction check
      byte[] buffer = CurrentSend.buffer;
      try
      {
        int size = buffer.Length;
        //Begin the send
        SendResult = m_socket.BeginSend(
          buffer,
          0,
          size,
          SocketFlags.None,
          SendCallback/*Complete*/,
          CurrentSend/*BeginSend parameters*/
          );
      }
      catch (Exception e)
      {
        if (e.Message.IndexOf(CONNECTION_FOCIBLY_CLOSED) == -1)
        {
          Logging.Send(Log.Level.CRITICAL, "SEND:" + e.ToString());
        }
        RequestRecovery();
      }
    }//ExecuteSend
    /// <summary>
    /// SendComplete Method called asynchronously
    /// </summary>
    /// <param name="ar"></param>
    void SendCompleteMethod(IAsyncResult ar)
    {
      //not connected, or empty socket, then exit
      try
      {
        //if we're still connected, then...
        if (Connected && m_socket != null)
        {
          //Sync call
          if (ar.AsyncState == null)
          {
            int sent = m_socket.EndSend(ar);
            KeepAliveOutgoingCount = KeepAliveOutgoingCount + sent;
          }//Sync call
          else
          {//Async call
            //we got the send-complete, now process the transaction
            SendResult = ar;
            SendCompleteFlag = true;
            EventSignal.Set();
          }//Async call
        }//connected
      }//try
      catch (Exception e)
      {
        if (e.Message.IndexOf(CONNECTION_FOCIBLY_CLOSED) == -1)
        {
          Logging.Send(Log.Level.CRITICAL, "SEND Complete:" + e.ToString());
        }
        RequestRecovery();
      }
    }
    /// <summary>
    /// Called from within HandleThread
    /// </summary>
    void ExecuteSendComplete()
    {
      try
      {
        int bytesSent = m_socket.EndSend(SendResult);
        KeepAliveOutgoingCount = KeepAliveOutgoingCount + bytesSent;
        if (CurrentSend == null)
        {
          Logging.Send(Log.Level.CRITICAL, "Got send complete with no CurrentSend");
          return;

        }
        if (bytesSent != CurrentSend.buffer.Length)
        {
          if (CurrentSend.cb != null)
          {
            CurrentSend.cb(false, CurrentSend.obj);
          }
          Logging.Send(Log.Level.CRITICAL, "Failed send - not all bytes sent");
          RequestRecovery();
          return;
        }
        if (CurrentSend.cb != null)
        {
          CurrentSend.cb(true, CurrentSend.obj);
        }
        CurrentSend.cb = null;
        CurrentSend.buffer = null;
        CurrentSend.obj = null;
        CurrentSend = null;
        SendFlag = true;
        EventSignal.Set();
      }
      catch (Exception e)
      {
        if (e.Message.IndexOf(CONNECTION_FOCIBLY_CLOSED) == -1)
        {
          Logging.Send(Log.Level.CRITICAL, "Execute Send:" + e.ToString());
        }
        RequestRecovery();
      }
    }

    #region Receive Methods

    protected void StartReceive(int start, int len)
    {
      try
      {
        int minBufferSize = start + len;
        if (minBufferSize > m_Crypto.TotalStorageSize)
        {
          Logging.Send(Log.Level.CRITICAL, "StartReceive: requested buffer length is too big. start="+start+"  len="+len);
          RequestRecovery();
          return;
        }
        if (StorageBuffer == null)
        {
          StorageBuffer = new byte[minBufferSize];
        }
        else if (StorageBuffer.Length < minBufferSize)
        {
          if (start == 0)
          {
            StorageBuffer = new byte[minBufferSize];
          }
          else
          {
            byte[] newBuff = StorageBuffer;
            StorageBuffer = new byte[minBufferSize];
            Buffer.BlockCopy(newBuff, 0, StorageBuffer, 0, newBuff.Length);
            newBuff = null;
          }
        }
        m_socket.BeginReceive(
          StorageBuffer,
          start,
          len,
          SocketFlags.None,
          ReceiveCallback,
          null);
      }
      catch (Exception e)
      {
        if (e.Message.IndexOf(CONNECTION_FOCIBLY_CLOSED) == -1)
        {
          Logging.Send(Log.Level.CRITICAL, "Start RECEIVE:" + e.ToString());
        }
        RequestRecovery();
      }
    }//private StartReceive

    /// <summary>
    /// Async callback invoked by BeginReceive
    /// Called by remote
    /// </summary>
    /// <param name="ar"></param>
    void ReceiveMethod(IAsyncResult ar)
    {
      try
      {
        Socket socket = m_socket;
        if (Connected && socket != null)
        {
          Console.WriteLine(socket.Connected.ToString());
          ReceiveResult = ar;
          RecvFlag = true;
          EventSignal.Set();
        }
      }//try
      catch (Exception e)
      {
        Logging.Send(Log.Level.CRITICAL, "RECEIVEM:" + e.ToString());
        RequestRecovery();
      }
    }//ReceiveMethod
    /// <summary>
    /// Processes the Receive flag
    /// Called from within HandleThread
    /// </summary>
    void ExecuteReceive()
    {
      try
      {
        if (Connected && m_socket != null)
        {
          //calculate how many bytes were received
          RecvBytes = m_socket.EndReceive(ReceiveResult);
          if (RecvBytes <= 0)
          {
            RequestRecovery();
            return;
          }
        }
        else
        {
          return;
        }
        if (StorageBufferPosition + RecvBytes > m_Crypto.TotalStorageSize)
        {
          throw new Exception("Input Buffer Overflow");
        }
        //add the number of bytes received to the total pending read
        KeepAliveIncomingCount = KeepAliveIncomingCount + RecvBytes;
        StorageBufferPosition = StorageBufferPosition + RecvBytes;
        //if its a KeepAlive message, then process it and ignore all else
        if (StorageBuffer[0] == KeepAliveHeader)
        {
          if (StorageBufferPosition != m_Crypto.HeaderLength)
          {
            if (StorageBufferPosition > m_Crypto.HeaderLength)
            {
              Logging.Send(Log.Level.CRITICAL, "Keep Alive CORRUPTION");
              throw new Exception("CORRRRUPTION");
            }
            //not ready to process a valid keep alive message, so continue reacieving
            StartReceive(StorageBufferPosition, m_Crypto.HeaderLength - StorageBufferPosition);
          }
          else
          {//we got a keep alive message
            //echo it back if we're the server
            if (ServerMode)
            {
              //create a new byte[] with contents of the keep alive message
              byte[] KeepAliveMsg = new byte[m_Crypto.HeaderLength];
              Buffer.BlockCopy(StorageBuffer, 0, KeepAliveMsg, 0, m_Crypto.HeaderLength);
              //make it a 'private_Send' as we are currently processing a receive operation
              private_Send(KeepAliveMsg, null, null);
            }
            //Reset the Storage buffer variables
            ResetStorageBuffer();
            //Start a new receieve session
            StartReceive(0, m_Crypto.HeaderLength);
          }
        }//KeepAndAlive check
        else
        {//message is not a keep alive message, so receive data as normal
          if (!ReceivedPacketHeader)
          {
            if ((StorageBufferPosition > m_Crypto.HeaderLength) || (StorageBuffer[0] != 1))
            {
              Logging.Send(Log.Level.CRITICAL, "Header CORRUPTION");
              throw new Exception("CORRRRUPTION");
            }
            if (StorageBufferPosition != m_Crypto.HeaderLength)
            {
              //not ready to process a valid Packet, so continue reacieving
              StartReceive(StorageBufferPosition, m_Crypto.HeaderLength - StorageBufferPosition);
            }
            else
            {//process a packet
              ReceivedPacketHeader = true;
              byte[] Len = StorageBuffer;
              int len = m_Crypto.GetLength(Len);
              ReceivePacketSize = m_Crypto.roundup(len) + m_Crypto.HeaderLength;
              StartReceive(StorageBufferPosition, ReceivePacketSize - StorageBufferPosition);
            }
          }//!ReceivedPacketHeader
          else
          {//ReceivedPacketHeader
            if (StorageBufferPosition != ReceivePacketSize)
            {
              if ((StorageBufferPosition > ReceivePacketSize) || (StorageBuffer[0] != 1))
              {
                Logging.Send(Log.Level.CRITICAL, "Packet CORRUPTION");
                throw new Exception("CORRRRUPTION");
              }
              //not ready to process a valid Packet, so continue reacieving
              StartReceive(StorageBufferPosition, ReceivePacketSize - StorageBufferPosition);
            }
            else
            {//process a packet
              //uncompress the StorageBuffer into Message
              if (m_RegistrationID == null)
              {
                m_RegistrationID = m_Crypto.Uncompress(StorageBuffer);

                char firstChar = m_RegistrationID[0];

                Crypto.CryptographicAlgorithmType cat = (Crypto.CryptographicAlgorithmType)Enum.ToObject(typeof(Crypto.CryptographicAlgorithmType), firstChar);
                if (Enum.IsDefined(typeof(Crypto.CryptographicAlgorithmType), cat))
                {
                  m_Crypto.NewEncryptionProtocol = true;
                  m_Crypto.CryptographicAlgorithm = cat;
                  m_RegistrationID = m_RegistrationID.Substring(1);
                }
                else
                {
                  m_Crypto.NewEncryptionProtocol = false;
                  m_Crypto.CryptographicAlgorithm = Crypto.CryptographicAlgorithmType.AES;
                }

                int sepplace = m_RegistrationID.IndexOf(SEPERATOR);
                if (sepplace != -1)
                {
                  int totalstoragesize = Convert.ToInt32(m_RegistrationID.Substring(sepplace + SEPERATOR.Length));
                  m_RegistrationID = m_RegistrationID.Substring(0, sepplace);
                  m_Crypto.SetLargeTransferMode(totalstoragesize);

                  StorageBuffer = m_Crypto.CompressAndPad(m_RegistrationID);
                }
              }
              //call callback function
              Callback(StorageBuffer, ReceiveAndStatusObject);
              //Reset the Storage buffer variables
              ResetStorageBuffer();
              //Start a new receieve session
              StartReceive(0, m_Crypto.HeaderLength);
            }
          }//ReceivedPacketHeader == true
        }//keep alive else
      }//try
      catch (Exception e)
      {
        if (e.Message.IndexOf(CONNECTION_FOCIBLY_CLOSED) == -1)
        {
          Logging.Send(Log.Level.CRITICAL, "RECEIVE:" + e.ToString());
        }
        RequestRecovery();
      }
    }//ExecuteReceive

    private void ResetStorageBuffer()
    {
      StorageBufferPosition = 0;
      StorageBuffer = null;
      ReceivedPacketHeader = false;
      ReceivePacketSize = 0;
    }

    #endregion


    #region Keep Alive Operations
    /// <summary>
    /// Processes the Keep Alive flag
    /// Called within HandleThread
    /// </summary>
    void ExecuteKeepAlive()
    {
      //first check if there was a keep alive reply or send pending
      if (!KeepAlivePending)
      {
        if ((KeepAliveIncomingCount == 0) || (KeepAliveOutgoingCount == 0))
        {
          KeepAlivePending = true;
          Logging.Send(Log.Level.LOW, "No Tx activity - Sending Keep Alive");
          Random r = new Random();
          r.NextBytes(KeepAliveMsg);
          KeepAliveMsg[0] = KeepAliveHeader;
          try
          {
            //reset the counters before sending the keep alive message
            KeepAliveIncomingCount = 0;
            KeepAliveOutgoingCount = 0;

            m_socket.BeginSend(KeepAliveMsg, 0, KeepAliveMsg.Length, SocketFlags.None, SendCallback, null);
          }
          catch (Exception e)
          {
            //don't log forcibly closed connections
            if (e.Message.IndexOf(CONNECTION_FOCIBLY_CLOSED) == -1)
            {
              Logging.Send(Log.Level.CRITICAL, "KA:" + e.ToString());
            }
            RequestRecovery();
            return;
          }
        }//send keep-alive test
        else
        {//if we're sending and receiving, then sockets are okay
          KeepAliveIncomingCount = 0;
          KeepAliveOutgoingCount = 0;
        }
        StartKeepAliveTimer();
        return;
      }//not pending
      else
      {//pending keep alive
        KeepAlivePending = false;
        //was there any activity at all on the wire? if not, then recover
        if (KeepAliveIncomingCount >= KeepAliveMsg.Length &&
          KeepAliveOutgoingCount >= KeepAliveMsg.Length)
        {
          Logging.Send(Log.Level.LOW, "KeepAlive: verified socket activity");
          KeepAliveIncomingCount = 0;
          KeepAliveOutgoingCount = 0;
          StartKeepAliveTimer();
        }
        else
        {
          Logging.Send(Log.Level.CRITICAL, "Keep Alive FAILED");
          RequestRecovery();
        }
      }//pending keep alive
    }//ExecuteKeepAlive
    void StopKeepAliveTimer()
    {
      if (KeepAliveTimer != null)
      {
        KeepAliveTimer.Change(-1, -1);
      }
    }
    protected virtual void StartKeepAliveTimer()
    {
      if (!ServerMode)
      {
        KeepAliveTimer.Change(KeepAliveTimeout, -1);
      }
    }
    /// <summary>
    /// Callback method to process the KeepAlive Timeout
    /// </summary>
    /// <param name="obj"></param>
    void KeepAliveTimeoutCallback(Object obj)
    {
      StopKeepAliveTimer();
      KeepAliveFlag = true;
      if (EventSignal != null)
      {
        EventSignal.Set();
      }
    }

    #endregion

    /// <summary>
    /// Method used by the managing class (member call, not thread-safe) to setup the socket
    /// </summary>
    /// <param name="server">address of server to connect to</param>
    /// <param name="port">port of the server subroutine</param>
    /// <param name="cb">ReceieveCallback delegate</param>
    /// <param name="cs">Connection Status callback delegate</param>
    void private_Connect(String server, int port, ReceiveCallbackDelegate cb, StatusDelegate cs)
    {
      //make sure all objects are initialized
      if (Connected)
      {
        throw new Exception("Already Connected!");
      }
      if (cb == null || cs == null)
      {
        throw new ArgumentNullException("Null callback.");
      }
      //put it in member variables
      Callback = cb;
      m_serverNameOrIP = server;
      m_remotePort = port;
      ConnectionCallback = cs;
      //the following is a temporary work-around...
      if (ConnectionCallback != null)
      {
        ConnectionCallback(Status.NOT_CONNECTED, ReceiveAndStatusObject);
      }
      //raise the flag to process the Connect
      ConnectFlag = true;
      EventSignal.Set();
    }//private_Connect

    IPEndPoint FindLocalIPMatchingMask()
    {
      //Get local hotspot ip address that we'll actually send from
      IPHostEntry localHostEntry = Dns.GetHostEntry(Dns.GetHostName());
      if (localHostEntry != null && localHostEntry.AddressList != null)
      {
        foreach (IPAddress i in localHostEntry.AddressList)
        {
          if (i.ToString().IndexOf(m_localEndpointMask) == 0)
          {
            return new IPEndPoint(i, 0);
          }
        }
      }
      return null;
    }

    private void SearchForHotspotConnection()
    {
      //Abort this thread if we are not bound to a local endpoint
      if (m_localEndpointMask == null)
      {
        return;
      }
      try
      {
        //Main loop
        while (true)
        {
          //Check every X milliseconds
          Thread.Sleep(30000);
          //Try connecting to the hotspot, but revert back to wireless if that doesnt connect
          try
          {
            if (Connected && ((IPEndPoint)m_socket.LocalEndPoint).Address.ToString().IndexOf(m_localEndpointMask) != 0)
            {
              IPEndPoint localEndpoint = FindLocalIPMatchingMask();
              Socket socket;
              if (m_serverNameOrIP.Contains(":"))
              {
                socket = new Socket(AddressFamily.InterNetworkV6, SocketType.Stream, ProtocolType.Tcp);
              }
              else
              {
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
              }
              try
              {
                socket.Bind(localEndpoint);
                socket.Connect(m_serverNameOrIP, m_remotePort);
              }
              finally
              {
                try
                {
                  if (socket != null)
                  {
                    try
                    {
                      socket.Shutdown(SocketShutdown.Both);
                    }
                    catch
                    {
                      //do nothing...
                    }
                    socket.Close();
                  }
                }
                catch
                {
                  //do nothing...  
                }
              }
              Logging.Send(Log.Level.CRITICAL, "Found hotspot - disconnecting from wireless");
              RequestRecovery();

            }
          }
          catch
          {
          }
        }
      }
      catch (ThreadAbortException)
      {
      }
      catch (Exception e)
      {
        Logging.Send(Log.Level.CRITICAL, "Error while searching for local end point connection - " + e.ToString());
      }
    }

    /// <summary>
    /// executes processing for ConnectFlag : called from within HandleThread
    /// </summary>
    void ExecuteConnection()
    {
      while (true)
      {
        try
        {
          if (m_serverNameOrIP.Contains(":"))
          {
            m_socket = new Socket(AddressFamily.InterNetworkV6, SocketType.Stream, ProtocolType.Tcp);
          }
          else
          {
            m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
          }

          //Determine what IP endpoint to use
          if (m_localEndpointMask != null && m_connectOnlyWhileInHotspot)
          {
            IPEndPoint localEndpoint = FindLocalIPMatchingMask();
            m_socket.Bind(localEndpoint);
          }
          //connect
          m_socket.Connect(m_serverNameOrIP, m_remotePort);
          //now startup the connection, if this operation fails
          //then we will retry later.
          if (ServerMode)
          {
            throw new Exception("ASSERT");
          }
          //Send connection msg to server
          Crypto crptStartup;
          if (m_UseDefaultCryptoForFirstMsg)
          {
            crptStartup = new Crypto();
          }
          else
          {
            crptStartup = m_Crypto;
          }
          byte[] buffer = crptStartup.CompressAndPad(((char)m_Crypto.CryptographicAlgorithm).ToString()+m_RegistrationID + SEPERATOR + m_Crypto.TotalStorageSize);
          m_socket.Send(buffer);
          //start the receieve process
          StartReceive(0, m_Crypto.HeaderLength);
          //start the keep-alive timer
          StartKeepAliveTimer();
        }//try
        catch (Exception e)
        {

          try
          {
            try
            {
              m_socket.Shutdown(SocketShutdown.Both);
            }
            catch
            {
              //continue
            }
            m_socket.Close();
            m_socket = null;
          }
          catch
          {
            //continue
          }
          //we didnt connect sucessfully so let 
          //the StatusCallback know to try again
          try
          {
            StopKeepAliveTimer();
            Logging.Send(Log.Level.CRITICAL, "NOT_CONNECTED:" + e.ToString());
            if (ConnectionCallback != null)
            {
              ConnectionCallback(Status.NOT_CONNECTED, ReceiveAndStatusObject);
            }
          }
          catch (Exception ee)
          {
            Logging.Send(Log.Level.CRITICAL, "UNEXPECTED ERROR:" + ee.ToString());
          }
          //wait before trying again
          RetryConnectTimer.Change(5000, -1);
          return;
        }//catch
        break;
      }
      Connected = true;
      Logging.Send(Log.Level.LOW, "CONNECTED:");
      if (ConnectionCallback != null)
      {
        ConnectionCallback(Status.CONNECTED, ReceiveAndStatusObject);
      }
    }//ExecuteConnection

    /// <summary>
    /// Callback method to signal another connection attempt
    /// </summary>
    /// <param name="obj"></param>
    private void RetryConnectTimeoutCallback(Object obj)
    {
      if (!Connected)
      {
        ConnectFlag = true;
        if (EventSignal != null)
        {
          EventSignal.Set();
        }
      }
    }

    #region Recover Methods


    /// <summary>
    /// Called when something goes wrong and RecoverFlag needs to be signalled
    /// so that the HandleThread can call ExecuteRecovery outside of the thread
    /// that called this method
    /// </summary>
    protected void RequestRecovery()
    {
      if (Released)
      {
        return;
      }
      StopKeepAliveTimer();
      RecoverFlag = true;
      EventSignal.Set();
    }//RequestRecovery
    /// <summary>
    /// Called from within HandleThread to process RecoveryFlag
    /// </summary>
    protected virtual void ExecuteRecovery()
    {
      Connected = false;
      //If there's some reason that we can't reconnect, we do want to keep trying...
      ConnectFlag = true;
      //Shutdown the socket
      if (m_socket != null)
      {
        try
        {
          m_socket.Shutdown(SocketShutdown.Both);
        }
        catch
        {
          //continue
        }
        m_socket.Close();
        m_socket = null;
      }//socket close
      //Callback
      if (ConnectionCallback != null)
      {
        ConnectionCallback(Status.DISCONNECTED, ReceiveAndStatusObject);
      }
      //Reset the Receive Storage Buffer
      ResetStorageBuffer();
      //Reset the KeepAlive variables
      KeepAliveIncomingCount = 0;
      KeepAliveOutgoingCount = 0;
      KeepAlivePending = false;
      //Reset the received last time 
      m_LastReceiveTime = DateTime.Now;
      //Setup the SendFlag so that the transaction gets re-sent
      PleaseRecoverSend = true;
      SendFlag = true;
      //now ready to reconnect...
      EventSignal.Set();
    }//ExecuteRecovery

    #endregion

    public string LocalEndpointMask
    {
      get { return m_localEndpointMask; }
    }
    public bool ConnectOnlyWhileInHotspot
    {
      get { return m_connectOnlyWhileInHotspot; }
    }
    public void SetLocalEndpointMask(string localEndpointMask, bool connectOnlyWhileInHotspot)
    {
      m_localEndpointMask = localEndpointMask;
      m_connectOnlyWhileInHotspot = connectOnlyWhileInHotspot;
      if (!connectOnlyWhileInHotspot)
      {
        m_searchForHotspotConnectionThread = new Thread(new ThreadStart(SearchForHotspotConnection));
        m_searchForHotspotConnectionThread.IsBackground = true;
        
        m_searchForHotspotConnectionThread.Start();
      }
      else
      {
        //Abort search thread if it is running
        if (m_searchForHotspotConnectionThread != null)
        {
          m_searchForHotspotConnectionThread.Abort();
          m_searchForHotspotConnectionThread = null;
        }
      }
    }

    #endregion

    #region Registration ID constants
    const int RegistrationIDMin = 8;
    const int RegistrationIDMax = 254;
    #endregion
    #region members
    #region Registration ID definition
    string m_RegistrationID;
    #endregion
    protected Crypto m_Crypto = null;
    #endregion
    #region methods
    /// <summary>
    /// Destructor - releases unmanaged resources
    /// </summary>
    ~Connection()
    {
      Release();
    }

    /// <summary>
    /// Number of Connection objects currently being managed
    /// </summary>
    public static int ConnectionsCount
    {
      get
      {
        return ObjectArray.Count;
      }
    }
    #endregion
    #endregion
  }//class: Connection
}//namespace
