/*
 * Implements a client for a message-based TCP protocol and exposes it to COM: event-argument
 * types, typed collections, enums and delegates describe the data, and TRProcessingThread does the
 * network work. After a connected TcpClient is passed in and Start is called, a thread-pool loop
 * reads buffers, splits them into single messages and hands each one to ProcessMessages through an
 * asynchronous delegate call. ProcessMessages stores each reply in a static field and then sets a
 * matching static flag, or raises an event. Each Get method writes a request, then polls its flag
 * once a second under one static Mutex until the reply lands or ten checks pass. Send-only methods
 * start an asynchronous write and return without waiting for an answer.
 */
namespace BraraVik.CachStandard.API {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Xml.Serialization;
    using System.Threading;
    using System.Text;
    using System.IO;
    using System.Net.Sockets;
    using System.Xml;
    using BraraVik.CachStandard.API;
    
    /// <summary>
    /// Carries one call notification to COM clients: call ID, caller record text, status, remote
    /// endpoint, script and log. AutoDual gives COM callers a dual interface over these properties.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual), GuidAttribute("7C0ED1F8-FC14-498d-B1D6-7FA63C84E557")]
    public class TRCallEventArgs
    {
        private Guid _CACHCallID;
        private string _AniAliID;
        TRCallStatusEnum _CallStatus;
        private string _RemoteMachine;
        private int _Port;

        public string AniAliID
        {
            get { return _AniAliID; }
            set { _AniAliID = value; }
        }
        
        public string RemoteMachine
        {
            get { return _RemoteMachine; }
            set { _RemoteMachine = value; }
        }


        public int Port
        {
            get { return _Port; }
            set { _Port = value; }
        }

        public System.Guid CACHCallID
        {
            get { return _CACHCallID; }
            set { _CACHCallID = value; }
        }

        /// <summary>
        /// String view of the same Guid field. The setter parses with the Guid constructor, so a
        /// null string throws ArgumentNullException and a string in no Guid format throws
        /// FormatException.
        /// </summary>
        public string CACHCallIDString
        {
            get { return _CACHCallID.ToString(); }
            set { _CACHCallID = new System.Guid(value); }
        }
        
        public TRCallStatusEnum CallStatus
        {
            get { return _CallStatus; }
            set { _CallStatus = value; }
        }

        private TRCallScriptClass _CallScript;
        public TRCallScriptClass CallScript
        {
            get { return _CallScript; }
            set { _CallScript = value; }
        }   
        
        private TRCallLogClassCollection _CallLog;
        public TRCallLogClassCollection CallLog
        {
            get { return _CallLog; }
            set { _CallLog = value; }
        }   
        
        public TRCallEventArgs(){}
        
        /// <summary>
        /// Stores the script and log references as given, without copying them. RemoteMachine and
        /// Port are not set here and keep null and 0.
        /// </summary>
        public TRCallEventArgs( System.Guid CallID, string AniAliID, TRCallStatusEnum CallStatus, TRCallScriptClass CallScript, TRCallLogClassCollection CallLog)
        {
            _CACHCallID = CallID;
            _CallStatus = CallStatus;
            _AniAliID = AniAliID;
            try
            {
                _CallScript = CallScript;
            }
            catch
            {}
            try
            {
                _CallLog = CallLog;
            }
            catch
            {}
        }
    }


    /// <summary>
    /// Dispatch-only event interface for late-bound COM clients. Each method receives the argument
    /// object of one event kind: dispatch, caller record, or call status.
    /// </summary>
    [Guid("8A708BA2-DBE5-4745-8763-37C20BCDC840")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ITRAPIEvents
    {
        void TRDispatchEvent(TRDispatchEventArgs arg);

        void TRANIALIEvent(TRANIALIEventArgs arg);

        void TRCallEvent(TRCallEventArgs arg);
    } 

    /// <summary>
    /// Typed wrapper that casts to and from CollectionBase's untyped InnerList.
    /// </summary>
    [GuidAttribute("6BAACD55-019F-4add-AAEE-D2FF57BB4301"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class TRResponderClassCollection : CollectionBase
    {
        public TRResponderClass this[int index]
        {
            get{ return (TRResponderClass)InnerList[index]; }
            set{ InnerList[index] = value; }
        }
        
        public int Add(TRResponderClass value)
        {
            return(InnerList.Add(value));
        }

        public void Remove(TRResponderClass obj)
        {
            InnerList.Remove(obj);
        }

        /// <summary>
        /// Scans from index 0 with the == operator rather than InnerList.IndexOf. It returns -1
        /// when nothing matches, so an empty collection always gives -1.
        /// </summary>
        public int IndexOf(TRResponderClass obj)
        {
            int index = 0;
            while(index<Count)
            {
                if(this[index]==obj)
                    return index;
                index++;
            }
            return -1;
        }
        
        /// <summary>
        /// Hides CollectionBase.Clear and clears InnerList directly, so the OnClear and
        /// OnClearComplete hooks are not called.
        /// </summary>
        public void Clear()
        {
            InnerList.Clear();
        }
        
        /// <summary>
        /// ArrayList.Contains matches by Equals, while IndexOf above matches by ==, so the two can
        /// disagree for a type that overrides one of them.
        /// </summary>
        public bool Contains(TRResponderClass value)
        {
            return(InnerList.Contains(value));
        }

        public void Insert(int index, TRResponderClass value)
        {
            InnerList.Insert(index,value);
        }

        public void RemoveAt(int index)
        {
            // Hides CollectionBase.RemoveAt and skips its OnRemove hooks. An index outside
            // 0..Count-1 throws ArgumentOutOfRangeException.
            InnerList.RemoveAt(index);
        }	   
    }

    /// <summary>
    /// Pairs an error code from TRErrorCodeEnum with a message text.
    /// </summary>
    [GuidAttribute("D0778430-969E-4d49-A73D-8E7E0FDE7A1C"), ClassInterface(ClassInterfaceType.AutoDual)]
    internal class TRResultClass
    {
        private TRErrorCodeEnum _ErrorCode;
        private string _Message;

        public TRResultClass()
        {
        }

        public TRResultClass(TRErrorCodeEnum code, string message)
        {
            this.Code = code;
            this.Message = message;
        }

        public TRErrorCodeEnum Code
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }

        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }
    }

    [GuidAttribute("A383451D-FA7C-4707-832A-33F7D61D18FC"), ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]	
    internal class TRSerializeClass
    {

        /// <summary>
        /// Serializes with an XmlSerializer built for the object's runtime type, writes into a
        /// memory stream and decodes the bytes as UTF-8. A null argument fails at GetType. Every
        /// failure is rethrown as a plain Exception whose message is the full text of the original,
        /// so callers cannot catch by the original exception type.
        /// </summary>
        public static string ToXML( object obj ) 
        {
            try
            {
                System.Xml.Serialization.XmlSerializer oXmlSer = new System.Xml.Serialization.XmlSerializer(obj.GetType());
                System.IO.MemoryStream oStream = new System.IO.MemoryStream();
                oXmlSer.Serialize(oStream, obj);
                string xml = System.Text.Encoding.UTF8.GetString(oStream.ToArray());
                oStream = null;
                // Forces a full garbage collection on every call.
                System.GC.Collect();
                return xml;
            }
            catch( Exception ex )
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Encodes the text as UTF-8 into a memory stream and returns an object that the caller
        /// must cast to the requested type. The reader ignores DTDs and has no resolver, so
        /// external entities and DTD references are not fetched.
        /// </summary>
        public static object FromXML( string xml, Type type ) 
        {
            try
            {
                System.Xml.Serialization.XmlSerializer oXmlSer = new System.Xml.Serialization.XmlSerializer(type);
                System.IO.MemoryStream oStream = new System.IO.MemoryStream();
                byte[] data = System.Text.Encoding.UTF8.GetBytes(xml);            
                oStream.Write(data, 0, data.Length);
                // Rewinds the stream after writing. Without it the reader would start at the end
                // and find no root element.
                oStream.Seek(0, SeekOrigin.Begin);
                System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
                settings.DtdProcessing = System.Xml.DtdProcessing.Ignore;
                settings.XmlResolver = null;
                return oXmlSer.Deserialize( System.Xml.XmlReader.Create(oStream, settings) );
            }
            catch( Exception ex )
            {
                throw new Exception(ex.ToString());
            }
        }

    }


    /// <summary>
    /// Typed wrapper over InnerList for script questions, with the same members and behavior as the
    /// responder collection above.
    /// </summary>
    [GuidAttribute("EEBD58BD-7FE2-495f-A091-A30766889620"), ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
    public class TRScriptQuestionClassCollection : CollectionBase
    {
        public TRScriptQuestionClass this[int index]
        {
            get{ return (TRScriptQuestionClass)InnerList[index]; }
            set{ InnerList[index] = value; }
        }
        
        public int Add(TRScriptQuestionClass value)
        {
            return(InnerList.Add(value));
        }

        public void Remove(TRScriptQuestionClass obj)
        {
            InnerList.Remove(obj);
        }

        public int IndexOf(TRScriptQuestionClass obj)
        {
            int index = 0;
            while(index<Count)
            {
                if(this[index]==obj)
                    return index;
                index++;
            }
            return -1;
        }
        
        public void Clear()
        {
            InnerList.Clear();
        }
        
        public bool Contains(TRScriptQuestionClass value)
        {
            return(InnerList.Contains(value));
        }

        public void Insert(int index, TRScriptQuestionClass value)
        {
            InnerList.Insert(index,value);
        }

        public void RemoveAt(int index)
        {
            InnerList.RemoveAt(index);
        }	   
    }
    
    /// <summary>
    /// Holds one question and its possible answers. The answers array is kept by reference, so
    /// later changes to the caller's array show through.
    /// </summary>
    [GuidAttribute("9E49E57A-70E5-42c4-9D98-30613A2729C5"), ClassInterface(ClassInterfaceType.AutoDual), Serializable()]
    public class TRScriptQuestionClass
    {
        private string _Question;
        private string[] _Answers;

        public TRScriptQuestionClass(){}
        
        public TRScriptQuestionClass(string pQuestion, string[] pAnswer)
        {
            _Question = pQuestion;
            _Answers = pAnswer;
        }

        public string Question
        {
            get { return _Question; }
            set { _Question = value; }
        }

        public string[] Answers
        {
            get { return _Answers; }            
            set { _Answers = value; }
        }
    }

    /// <summary>
    /// Owns one TCP connection: a listener loop, a message dispatcher and request methods. The
    /// result fields, flags and mutex are static and shared by every instance, while the connection
    /// and stop flag belong to each instance.
    /// </summary>
    [GuidAttribute("55F04FBC-34FF-4ad4-8CD4-287868E71049"), ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
    internal class TRProcessingThread 
    {
        /// <summary>
        /// Last received value of each reply kind, each paired with a received flag below.
        /// ProcessMessages writes the value before setting its flag, so a Get method that sees the
        /// flag reads the new value.
        /// </summary>
        private static TRAniAliClass _AniAli = new TRAniAliClass();
        private static TRDispatchRecommendationClass _DispatchReCom = new TRDispatchRecommendationClass();
        private static TRAniAliClassCollection _relatedAniAlies = new TRAniAliClassCollection();	
        private static TRCallScriptClass _callScript = new TRCallScriptClass();	
        private static TRCallLogClassCollection _callLog = new TRCallLogClassCollection();	
        private static TRCallImageClassCollection _callImages = new TRCallImageClassCollection();	
        private static bool _bRelatedAniAliReceived = false;
        private static bool _bCallScriptReceived = false;
        private static bool _bCallLogReceived = false;
        private static bool _bCalLImagesReceived = false;
        private static bool _bAniAliReceived = false;
        private static bool _bDispatchRecomReceived = false;
        /// <summary>
        /// One process-wide mutex that serializes all Get requests across instances, so only one
        /// request waits for a reply at a time. A Mutex must be released by the thread that
        /// acquired it, which the finally blocks do.
        /// </summary>
        private static Mutex _Mutex = new Mutex();
        internal event TRANIALIEventHandler AniAli_Received;
        internal event TRDispatchEventHandler Dispatch_Received;
        internal event TRCallEventHandler CallStatus_Received;
        /// <summary>
        /// Private event used only to hand each split message to ProcessMessages on a thread-pool
        /// thread through BeginInvoke.
        /// </summary>
        private delegate void MessageReceivedEventHandler(byte[] data);
        private event MessageReceivedEventHandler MessageReceived;
        /// <summary>
        /// Read by the DoListen loop between reads. Stop, Disconnect and any read error set it.
        /// </summary>
        private bool _bStopFlag = false;
        private TcpClient _Connection;
        private string _IP;
        private int _Port;

        public TcpClient Connection 
        {
            get { return _Connection; }
            set { _Connection = value; }
        }
        public string IP 
        {
            get { return _IP; }
            set { _IP = value; }
        }
        public int Port 
        {
            get { return _Port; }
            set { _Port = value; }
        }

        /// <summary>
        /// Subscribes ProcessMessages once per instance. The client must already be connected
        /// before Start, because DoListen calls GetStream first, outside its try block.
        /// </summary>
        public TRProcessingThread(TcpClient client)
        {
            _Connection = client;
            this.MessageReceived += new MessageReceivedEventHandler(ProcessMessages);
        }

        /// <summary>
        /// Clears the stop flag and queues DoListen on the thread pool, then returns at once.
        /// </summary>
        public void Start()
        {
            _bStopFlag = false;
            ThreadPool.QueueUserWorkItem(new WaitCallback(DoListen));
        }

        /// <summary>
        /// Only sets the flag. The loop notices it after the current ReadMessage call returns.
        /// </summary>
        public void Stop()
        {
            _bStopFlag = true;
        }

        #region THREAD

        /// <summary>
        /// Reads one buffer with TRMessage.ReadMessage, splits it into single messages and
        /// dispatches each asynchronously. An empty buffer is skipped. Any exception is traced and
        /// ends the loop. Because each message runs on its own pool thread, messages from one
        /// buffer can be processed in parallel and finish out of order.
        /// </summary>
        private void DoListen(object state)
        {
            NetworkStream stream = _Connection.GetStream();
            // Disconnect sets the connection to null, which also ends the loop.
            while(!_bStopFlag && (_Connection != null))
            {
                try
                {
                    byte[] message = TRMessage.ReadMessage(stream);
                    if (message.Length > 0)
                    {
                        ArrayList listMessages = TRMessage.SplitMessage(message);
                        foreach (byte[] singleMessage in listMessages)
                        {
                            if (this.MessageReceived != null)
                            { 
                                // No callback is given and EndInvoke is not called, so exceptions
                                // thrown by ProcessMessages stay in the asynchronous call and
                                // never reach this loop.
                                this.MessageReceived.BeginInvoke(singleMessage, null, null);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _bStopFlag = true;
                    System.Diagnostics.Trace.WriteLine(ex.ToString());
                }
            }
        }
        #endregion

        /// <summary>
        /// Parses one message and, depending on its type, stores a reply and sets its flag, raises
        /// an event, sends an acknowledgement, or resends the stored caller record. A null parse
        /// result is ignored.
        /// </summary>
        private void ProcessMessages(byte[] data)
        {
            try
            {
                TRMessage message = new TRMessage();
                message = TRMessage.ParseMessage(data);
                if (null != message)
                {
                    switch(message.MessageType)
                    {
                        case TRMessageTypeEnum.TR_DISPATCH:
                            _DispatchReCom = message.DispatchRecommendation;
                            _bDispatchRecomReceived = true;
                            // Recomputes the check byte over the body with TRMessage.CreateBCC. An
                            // acknowledgement is written only when it equals the received byte.
                            // The recommendation is stored and the event raised either way.
                            byte bCC= TRMessage.CreateBCC(message.Body);
                            if (message.BCC == bCC)
                            {
                                if (null != _Connection)
                                {
                                    NetworkStream stream = _Connection.GetStream();
                                    if ((stream != null) && stream.CanWrite)
                                    {
                                        byte[] msgAck = TRMessage.CreateAcknowledgeMessage();
                                        // Asynchronous write with no callback. The handler does
                                        // not wait for the acknowledgement to be sent.
                                        stream.BeginWrite(msgAck, 0, msgAck.Length, null,null);
                                    }
                                }
                            }
                            // The events are invoked with no null check; TRAPIClass subscribes before
                            // Start, and once more for each instance that reuses this thread. Its
                            // handlers pass each event on through BeginInvoke.
                            Dispatch_Received(message.DispatchEvtArg);
                            break;

                        // Stores the record before raising the event. GetAniAli waits on this
                        // flag, so a reply to its request arrives as TR_ANIALI.
                        case TRMessageTypeEnum.TR_ANIALI:
                            _AniAli = message.AniAli;
                            _bAniAliReceived = true;
                            AniAli_Received(message.AniAliEvtArg);
                            break;

                        // The reply types from here down to TR_GET_CALL_IMAGES only store the
                        // payload and set the flag their Get method polls. They raise no event.
                        case TRMessageTypeEnum.TR_GET_RELATED_ANIALI:
                            _bRelatedAniAliReceived = true;
                            _relatedAniAlies = message.RelatedAniAlies;
                            break;

                        case TRMessageTypeEnum.TR_GET_CALL_SCRIPT:
                            _bCallScriptReceived = true;
                            _callScript = message.CallScript;
                            break;

                        case TRMessageTypeEnum.TR_GET_CALL_LOG:
                            _bCallLogReceived = true;
                            _callLog = message.CallLog;
                            break;

                        case TRMessageTypeEnum.TR_GET_CALL_IMAGES:
                            _bCalLImagesReceived = true;
                            _callImages = message.CallImages;
                            break;

                        // An acknowledgement from the peer needs no action.
                        case TRMessageTypeEnum.TR_ACK:
                            break;

                        case TRMessageTypeEnum.TR_NAK:
                            if (null != _Connection)
                            {
                                NetworkStream stream = _Connection.GetStream();
                                if ((stream != null) && stream.CanWrite)
                                {
                                    // Resends the last record stored by SetAniAli or TR_ANIALI, with an empty
                                    // call ID and an empty incident type code, even if the
                                    // rejected message carried a code.
                                    TRANIALIEventArgs arg = new TRANIALIEventArgs(System.Guid.Empty, _AniAli, "");
                                    byte[] msgAniAli = TRMessage.CreateAniAliMessage(arg);
                                    stream.BeginWrite(msgAniAli, 0, msgAniAli.Length, null,null);
                                }
                            }
                            break;

                        // Call status changes are passed on as an event only. Nothing is stored.
                        case TRMessageTypeEnum.TR_CALL:
                            this.CallStatus_Received(message.CallEvtArg);
                            break;

                        // Unknown types and types not listed above, such as TR_LINK, are ignored.
                        case TRMessageTypeEnum.TR_UNKNOWN:
                        default:
                            //do nothing
                            break;
                    }
                }
            }
            catch(Exception ex)
            {
                // The new exception keeps the caught exception's message and its inner exception,
                // but not the caught exception itself or its stack.
                throw new Exception(ex.Message, ex.InnerException);
            }

        }

        /// <summary>
        /// Sends the record with an empty call ID and an empty incident type code. It returns a
        /// TRErrorCodeEnum value as int: 10 (TR_OK) once the write has started, 12
        /// (TR_ERR_TCPCONNECTION) when there is no connection, and 100 (TR_ERR_UNKNOWN) when the
        /// stream can't be written or anything throws. TR_OK means the write was started, not
        /// delivered.
        /// </summary>
        public int SetAniAli( TRAniAliClass obj )
        {
            try
            {
                if (null != _Connection)
                {
                    NetworkStream stream = _Connection.GetStream();
                    if ((stream != null) && stream.CanWrite)
                    {
                        TRANIALIEventArgs arg = new TRANIALIEventArgs(System.Guid.Empty, obj, "");
                        byte[] msgAniAli = TRMessage.CreateAniAliMessage(arg);
                        stream.BeginWrite(msgAniAli, 0, msgAniAli.Length, null,null);
                        // Stored only after the write has started. This is the record a NAK
                        // resends.
                        _AniAli = new TRAniAliClass(obj);
                        return (int)TRErrorCodeEnum.TR_OK;
                    }
                    else
                        return (int)TRErrorCodeEnum.TR_ERR_UNKNOWN;
                }
                else
                    return (int)TRErrorCodeEnum.TR_ERR_TCPCONNECTION;
            }
            catch
            {
                return (int)TRErrorCodeEnum.TR_ERR_UNKNOWN;
            }
        }

        /// <summary>
        /// Same as the overload above, but sends the given incident type code. The copy stored
        /// after the write goes through the TRAniAliClass copy constructor.
        /// </summary>
        public int SetAniAli( TRAniAliClass obj, string IncidentTypeCode )
        {
            try
            {
                if (null != _Connection)
                {
                    NetworkStream stream = _Connection.GetStream();
                    if ((stream != null) && stream.CanWrite)
                    {
                        TRANIALIEventArgs arg = new TRANIALIEventArgs(System.Guid.Empty, obj, IncidentTypeCode);
                        byte[] msgAniAli = TRMessage.CreateAniAliMessage(arg);
                        stream.BeginWrite(msgAniAli, 0, msgAniAli.Length, null,null);
                        _AniAli = new TRAniAliClass(obj);
                        return (int)TRErrorCodeEnum.TR_OK;
                    }
                    else
                        return (int)TRErrorCodeEnum.TR_ERR_UNKNOWN;
                }
                else
                    return (int)TRErrorCodeEnum.TR_ERR_TCPCONNECTION;
            }
            catch
            {
                return (int)TRErrorCodeEnum.TR_ERR_UNKNOWN;
            }
        }

        /// <summary>
        /// Fire-and-forget notice for the given call ID. Without a connection it does nothing. It
        /// has no try block, so stream exceptions reach the caller.
        /// </summary>
        public void NotifyIncidentRecordClosed( System.Guid CallID )
        {
            if (null != _Connection)
            {
                NetworkStream stream = _Connection.GetStream();
                if ((stream != null) && stream.CanWrite)
                {
                    byte[] msgAniAli = TRMessage.CreateIncidentCloseNotifyMessage(CallID);
                    stream.BeginWrite(msgAniAli, 0, msgAniAli.Length, null,null);
                }
            }
        }

        /// <summary>
        /// Writes the request synchronously, then checks the flag after each one-second sleep. On
        /// the tenth failed check, about ten seconds in, it returns null. For example, a reply that
        /// lands at 3.5 s is seen after the fourth sleep, about 4 s in. The early return still
        /// passes through finally, which releases the mutex.
        /// </summary>
        public TRAniAliClass GetAniAli( System.Guid CallID )
        {
            try
            {
                _Mutex.WaitOne();
                byte[] msgGetAniAli = TRMessage.CreateRequestUpdatedAniAliMessage(CallID);
                // A null connection makes this throw NullReferenceException, which is rethrown
                // wrapped as a plain Exception.
                NetworkStream stream = _Connection.GetStream();
                stream.Write(msgGetAniAli, 0, msgGetAniAli.Length);
                int nCount = 0;
                while (!_bAniAliReceived)
                {
                    Thread.Sleep(1000);
                    nCount ++;
                    if (nCount == 10)
                    {
                        return null;
                    }
                }
                // Cleared so the next request waits for its own reply.
                _bAniAliReceived = false;
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
            finally
            {
                _Mutex.ReleaseMutex();
            }
            // The TR_ANIALI handler stores the record it received here before setting the flag.
            return _AniAli;
        }

        /// <summary>
        /// Same request-then-poll pattern, answered by a TR_GET_RELATED_ANIALI message. It returns
        /// null after ten one-second checks.
        /// </summary>
        public TRAniAliClassCollection GetRelatedAniAli( System.Guid CallID )
        {
            try
            {
                _Mutex.WaitOne();
                byte[] msgGetRelatedlAniAli = TRMessage.CreateRequestRelatedAniAliMessage(CallID);
                NetworkStream stream = _Connection.GetStream();
                stream.Write(msgGetRelatedlAniAli, 0, msgGetRelatedlAniAli.Length);
                int nCount = 0;
                while (!_bRelatedAniAliReceived)
                {
                    Thread.Sleep(1000);
                    nCount ++;
                    if (nCount == 10)
                    {
                        return null;
                    }
                }
                _bRelatedAniAliReceived = false;
            }
            catch(Exception ex)
            {                
                throw new Exception(ex.Message, ex.InnerException);
            }
            finally
            {
                _Mutex.ReleaseMutex();
            }
            return _relatedAniAlies;
        }

        /// <summary>
        /// Same pattern. The flag is set by TR_DISPATCH, whose handler also acknowledges the
        /// message and raises the dispatch event.
        /// </summary>
        public TRDispatchRecommendationClass GetDispatchRecommendation(System.Guid CallID)
        {
            try
            {
                _Mutex.WaitOne();
                byte[] msgGetReCom = TRMessage.CreateRequestGetDispatchRecommendationMessage(CallID);
                NetworkStream stream = _Connection.GetStream();
                stream.Write(msgGetReCom, 0, msgGetReCom.Length);
                int nCount = 0;
                while (!_bDispatchRecomReceived)
                {
                    Thread.Sleep(1000);
                    nCount ++;
                    if (nCount == 10)
                    {
                        return null;
                    }
                }
                _bDispatchRecomReceived = false;
            }
            catch(Exception ex)
            {                
                throw new Exception(ex.Message, ex.InnerException);
            }
            finally
            {
                _Mutex.ReleaseMutex();
            }
            return _DispatchReCom;
        }


        /// <summary>
        /// Same pattern, answered by TR_GET_CALL_SCRIPT, with a null return after about ten
        /// seconds.
        /// </summary>
        public TRCallScriptClass GetCallScript( System.Guid CallID )
        {
            try
            {
                _Mutex.WaitOne();
                byte[] msgGetCallScript = TRMessage.CreateRequestCallScriptMessage(CallID);
                NetworkStream stream = _Connection.GetStream();
                stream.Write(msgGetCallScript, 0, msgGetCallScript.Length);
                int nCount = 0;
                while (!_bCallScriptReceived)
                {
                    Thread.Sleep(1000);
                    nCount ++;
                    if (nCount == 10)
                    {
                        return null;
                    }
                }
                _bCallScriptReceived = false;
            }
            catch(Exception ex)
            {                
                throw new Exception(ex.Message, ex.InnerException);
            }
            finally
            {
                _Mutex.ReleaseMutex();
            }
            return _callScript;
        }

        /// <summary>
        /// Same pattern, answered by TR_GET_CALL_LOG.
        /// </summary>
        public TRCallLogClassCollection GetCallLog( System.Guid CallID )
        {
            try
            {
                _Mutex.WaitOne();
                byte[] msgGetCallLog = TRMessage.CreateRequestCallLogMessage(CallID);
                NetworkStream stream = _Connection.GetStream();
                stream.Write(msgGetCallLog, 0, msgGetCallLog.Length);
                int nCount = 0;
                while (!_bCallLogReceived)
                {
                    Thread.Sleep(1000);
                    nCount ++;
                    if (nCount == 10)
                    {
                        return null;
                    }
                }
                _bCallLogReceived = false;
            }
            catch(Exception ex)
            {                
                throw new Exception(ex.Message, ex.InnerException);
            }
            finally
            {
                _Mutex.ReleaseMutex();
            }
            return _callLog;
        }

        /// <summary>
        /// Same pattern, answered by TR_GET_CALL_IMAGES.
        /// </summary>
        public TRCallImageClassCollection GetCallImages( System.Guid CallID )
        {                    
            try
            {
                _Mutex.WaitOne();
                byte[] msgGetCallImgs = TRMessage.CreateRequestCallImagesMessage(CallID);
                NetworkStream stream = _Connection.GetStream();
                stream.Write(msgGetCallImgs, 0, msgGetCallImgs.Length);
                int nCount = 0;
                while (!_bCalLImagesReceived)
                {
                    Thread.Sleep(1000);
                    nCount ++;
                    if (nCount == 10)
                    {
                        return null;
                    }
                }
                _bCalLImagesReceived = false;
            }
            catch(Exception ex)
            {                
                throw new Exception(ex.Message, ex.InnerException);
            }
            finally
            {
                _Mutex.ReleaseMutex();
            }
            return _callImages;
        }

        /// <summary>
        /// Fire-and-forget message that carries no call ID. Without a connection or a writable
        /// stream it does nothing.
        /// </summary>
        public void ReleaseCurrentCallRecord( )
        {
            if (null != _Connection)
            {
                NetworkStream stream = _Connection.GetStream();
                if ((stream != null) && stream.CanWrite)
                {
                    byte[] msgRelease = TRMessage.Create_ReleaseCurrentCallRecordMessage();
                    stream.BeginWrite(msgRelease, 0, msgRelease.Length, null,null);
                }
            }
        }

        /// <summary>
        /// Fire-and-forget request to reopen the released record with this call ID.
        /// </summary>
        public void OpenReleasedCallRecord( System.Guid CallID )
        {
            if (null != _Connection)
            {
                NetworkStream stream = _Connection.GetStream();
                if ((stream != null) && stream.CanWrite)
                {
                    byte[] msgOpen = TRMessage.Create_OpenReleasedCallRecordMessage( CallID );
                    stream.BeginWrite(msgOpen, 0, msgOpen.Length, null,null);
                }
            }
        }

        /// <summary>
        /// Closes the client and sets it to null, so the listener loop and the null-checking send
        /// methods stop using it. It then sets the stop flag. A second call skips the close. It
        /// returns 1 when nothing throws.
        /// </summary>
        public int Disconnect()
        {
            try
            {
                if (null != _Connection)
                {
                    _Connection.Close();
                    _Connection = null;
                }
                Stop();
            }
            catch(Exception ex)
            {                
                throw new Exception(ex.Message, ex.InnerException);
            }
            return 1;
        }
    }

    /// <summary>
    /// Public delegate types carry COM GUIDs for external callers, while the internal handler types
    /// below back the events of TRProcessingThread.
    /// </summary>
    [GuidAttribute("E402AE45-90FD-4b00-A745-6A8AF7F627BD")]
    public delegate void TRANIALIDelegate(TRANIALIEventArgs arg);
    
    /// <summary>
    /// Link states with the values 10 and 11.
    /// </summary>
    internal enum TRLinkEnum
    {
        TR_LINK_UP          = 10,
        TR_LINK_DOWN        = 11
    }

    internal delegate void TRANIALIEventHandler(TRANIALIEventArgs args);


    [GuidAttribute("31D6E40A-A1D8-413c-B633-A45CD311DC5D")]
    public delegate void TRCallEventDelegate(TRCallEventArgs arg);

    internal delegate void TRCallEventHandler(TRCallEventArgs args);

    /// <summary>
    /// Call states carried by TRCallEventArgs: started 10, released 11, closed 12.
    /// </summary>
    public enum TRCallStatusEnum
    {
        TR_CALL_STARTED     = 10,
        TR_CALL_RELEASED    = 11,
        TR_CALL_CLOSED      = 12
    }


    [GuidAttribute("C4EC7A12-F52F-46d5-8938-1D63AB604482")]
    public delegate void TRDispatchDelegate(TRDispatchEventArgs arg);

    internal delegate void TRDispatchEventHandler(TRDispatchEventArgs args);
    
    /// <summary>
    /// Dispatch outcomes with the values 10 and 11.
    /// </summary>
    public enum TRDispatchStatusEnum
    {
        TR_DISPATCH_ACCEPTED    = 10,
        TR_DISPATCH_REFUSED     = 11
    }

    /// <summary>
    /// Returned as int by SetAniAli: TR_OK is 10, TR_ERR_TCPCONNECTION is 12, TR_ERR_UNKNOWN is
    /// 100.
    /// </summary>
    public enum TRErrorCodeEnum
    {
        TR_ERR_UNKNOWN         = 100,
        TR_OK                  = 10,
        TR_ERR_TCPCONNECTION   = 12        
    }

    /// <summary>
    /// Message type codes 10 to 24. ProcessMessages acts only on DISPATCH, ANIALI, CALL, ACK, NAK
    /// and the four GET reply types other than TR_GET_ANIALI; all other types fall to its default
    /// case and are ignored.
    /// </summary>
    public enum TRMessageTypeEnum
    {
        TR_LINK                 = 10,
        TR_DISPATCH             = 11,
        TR_ANIALI               = 12,
        TR_CALL                 = 13,
        TR_GET_ANIALI           = 14,
        TR_GET_RELATED_ANIALI   = 15,
        TR_ACK                  = 16,
        TR_NAK                  = 17,
        TR_UNKNOWN              = 18,
        TR_GET_CALL_SCRIPT      = 19,
        TR_GET_CALL_LOG         = 20,
        TR_GET_CALL_IMAGES      = 21,
        TR_CLOSE_CALL		    = 22,
        TR_RELEASED_CALL		= 23,
        TR_OPEN_RELEASED_CALL   = 24         
    }
  
}
