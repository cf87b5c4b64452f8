using System;
using System.Text;
using VelnoLix.Events;
namespace VelnoLix.Classes
{
    /// <summary>
    /// A request from a client application to be sent to the ZALVERO
    /// </summary>
    public class Request : IComparable<Request>
    {
        //indexes to the DataParse string just after parsing
        static int ReqType = 0;
        /// <summary>
        /// e.g. "RQ.MDT35.KS.APP*42.JDOE.ABC123" gives type RQ, device MDT35, state KS, correlation
        /// APP*42, user JDOE and data ABC123.
        /// </summary>
        static int ReqDeviceORI = 1;
        static int ReqState = 2;
        static int ReqCorrID = 3;
        static int ReqUserName = 4;
        static int ReqDataStart = 5;

        private DateTime m_RequestTime;    //The time the Request last succeeded.
        private int m_TimeOutTime = 90;    //the Timeout, in seconds, from the first Attempted connection.
        private enmRequestType m_RequestType;     //being a Plate or person Inquiry
        private enmStatus m_Status;               //enm_STATUS_INCOMING, enm_STATUS_CONNECTING, enm_STATUS_CONNECTED, enm_STATUS_SENDING, enm_STATUS_SENDNOW, enm_STATUS_RECEIVING, enm_STATUS_COMPLETE
        private string m_DeviceORI = "";           //What unit requested it 
        private string m_RequestFlavor = "";       //What type of request exactly is it?  Right now RQ for plate and DQ for person
        private string m_OriginalRequest = "";     //What was the original request
        private string m_RequestState;             //Numerical value representing the State - used for the request back to the ZALVERO
        private string m_CorrelationID;            //Used by the app requesting the information - send back in the repsonse 
        private string m_StateUserName;            //What user on the Mobile Unit made the request
        private string m_Data;                     //Data parsed from the original request - to be used when sending the request to the ZALVERO
        private string m_LUName = "none";          //The Name of the Terminal/Session the Request was sent from
        private int m_SessionNumber = -1;           //The Session Number the Request was sent from
        private string m_MessageKey = "";          //Used by the ZALVERO as an ID
        public readonly int ZALVEROClientNumber;       //Where did the Request originate
        /// <summary>
        /// Cleared after a timeout, so a later Cancel is not counted as dropped a second time.
        /// </summary>
        private bool m_IncludeInStats = true;      //Used to so a Cancel wont also be counted as a Failure


        /// <summary>
        /// Event for when Request is Completed - check the Request's IncompleteFlag
        /// to determine whether it truely was completed
        /// </summary>
        public event RequestCompletedEventHandler RequestCompleted;

        /// <summary>
        /// Marks when the Request is created, not sent.  Is used to determine if the Request should be retried 
        /// after a connection has been dropped or incomplete.
        /// </summary>
        public DateTime RequestTime
        {
            get { return m_RequestTime; }
            set { m_RequestTime = value; }
        }
        /// <summary>
        /// Amount of time in seconds from when the Request was created that will be allotted to complete it
        /// </summary>
        public int TimeOutTime
        {
            get { return m_TimeOutTime; }
            set { m_TimeOutTime = value; }
        }
        /// <summary>
        /// What type of Request is it : Unknown, PlateInquiry or PersonInquiry
        /// </summary>
        internal enmRequestType RequestType
        {
            get { return m_RequestType; }
            set { m_RequestType = value; }
        }
        /// <summary>
        /// What Status is the Request in
        /// </summary>
        internal enmStatus Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }
        /// <summary>
        /// The Original Request before it was Parsed
        /// </summary>
        public string OriginalRequest
        {
            get { return m_OriginalRequest; }
        }
        /// <summary>
        /// The originating Device, e.g. MDT35
        /// </summary>
        public string DeviceORI
        {
            get { return m_DeviceORI; }
            set { m_DeviceORI = value; }
        }
        /// <summary>
        /// From the passed in request, what is the State of the request, e.g.  KS
        /// </summary>
        public string RequestState
        {
            get { return m_RequestState; }
            set { m_RequestState = value; }
        }
        /// <summary>
        /// The ID the client application passed to us that should be passed back in the response
        /// </summary>
        public string CorrelationID
        {
            get { return m_CorrelationID; }
            set { m_CorrelationID = value; }
        }
        /// <summary>
        /// What user on the Mobile Unit made the request
        /// </summary>
        public string StateUserName
        {
            get { return m_StateUserName; }
            set { m_StateUserName = value; }
        }
        /// <summary>
        /// The completed Response for the Request - to be sent back to the Client Application
        /// </summary>
        public string Data
        {
            get { return m_Data; }
            set { m_Data = value; }
        }
        /// <summary>
        /// The Name of the Terminal/Session the Request was sent from
        /// </summary>
        public string LUName
        {
            get { return m_LUName; }
            set { m_LUName = value; }
        }
        /// <summary>
        /// The Session Number the Request was sent from
        /// </summary>
        public int SessionNumber
        {
            get { return m_SessionNumber; }
            set { m_SessionNumber = value; }
        }
        /// <summary>
        /// The ID the ZALVERO uses to know what it is getting back
        /// </summary>
        public string MessageKey
        {
            get { return m_MessageKey; }
            set { m_MessageKey = value; }
        }
        /// <summary>
        /// Used to determine whether this Request was counted as a Failure 
        /// e.g. If a Request is Cancelled - its not a Failure,
        /// it is simply user supplied and not necesssary
        /// </summary>
        public bool IncludeInStats
        {
            get { return m_IncludeInStats; }
            set { m_IncludeInStats = value; }
        }
        /// <summary>
        /// Request Default Constructor for internal ZALVERO Objects
        /// </summary>
        public Request()
            : this(0)
        {
        }
        /// <summary>
        /// Request Constructor
        /// </summary>
        /// <param name="zalveroClientNumber">Where did the Request originate</param>
        public Request(int zalveroClientNumber)
        {
            // Creation time; CheckTimeout and the queue's oldest-first order both depend on it.
            m_RequestTime = DateTime.Now;       //Set the Request Time
            // Stays Other unless ParseRequest gets at least five parts; Other gives the header
            // CTOTHER.
            m_RequestType = enmRequestType.Other; //unknown until it is parsed
            m_Status = enmStatus.Incoming;
            m_DeviceORI = "";
            m_CorrelationID = "";
            m_Data = "";
            ZALVEROClientNumber = zalveroClientNumber;
        }
        /// <summary>
        /// Processes the Request
        /// </summary>
        public void ProcessRequest()
        {
        }
        /// <summary>
        /// Cancels the Request
        /// </summary>
        public void Cancel()
        {
            // mark the data as cancelled and complete the request
            m_Data = m_Data + " Canceled at " + DateTime.Now.ToLongTimeString();
            // Complete is set before CompleteRequest, so a cancel counts once as dropped and never
            // as completed.
            m_Status = enmStatus.Complete;
            if (m_IncludeInStats)
                HelperClasses.frmStatusMessageHelper.incrementMessageCounter(HelperClasses.frmStatusMessageHelper.enumFrmStatusMessageType.RequestDropped);
            this.CompleteRequest(this.m_Data);
        }
        /// <summary>
        /// Checks the Request to see if it needs to be timed out
        /// </summary>
        public void CheckTimeout()
        {
            // e.g. with 90 seconds, a request created at 10:00:00 times out on any check after
            // 10:01:30.
            DateTime dtAge = DateTime.Now.AddSeconds(m_TimeOutTime * -1);

            // Status is not checked here; a completed request is expected to have already left the
            // queue.
            if (this.m_RequestTime < dtAge)
            {
                StringBuilder sb = new StringBuilder(this.m_Data);

                // append the timeout notice to the data
                sb.AppendLine("");
                sb.AppendLine("     This Request was unable to be completed in a timely fashion.");
                sb.AppendLine("     Please try again later.");
                sb.AppendLine("");
                // Month first with a 24-hour clock; this last line has no trailing line break.
                sb.AppendFormat("     Request terminated at: {0:MM/dd/yyyy HH:mm:ss}", DateTime.Now);
                this.m_Data = sb.ToString();

                this.m_Status = enmStatus.Complete;
                if (m_IncludeInStats)
                    HelperClasses.frmStatusMessageHelper.incrementMessageCounter(HelperClasses.frmStatusMessageHelper.enumFrmStatusMessageType.RequestDropped);

                this.m_IncludeInStats = false;  // one failure is enough.
                this.CompleteRequest(this.m_Data);
            }
        }
        /// <summary>
        /// Completes the Request and throws the RequestCompleted Event
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        public bool CompleteRequest(string Data)
        {
            //Build the response line
            StringBuilder sb = new StringBuilder();

            //update the status
            if (m_Status != enmStatus.Complete)
            {
                // The completed counter only moves when this call itself completes the request;
                // Cancel and CheckTimeout set Complete first, so those count as dropped.
                m_Status = enmStatus.Complete;
                if (m_IncludeInStats)
                    HelperClasses.frmStatusMessageHelper.incrementMessageCounter(HelperClasses.frmStatusMessageHelper.enumFrmStatusMessageType.RequestCompleted);
            }

            //Add the HeaderLine
            sb.AppendLine(this.createHeaderLine());
            //Add the Response data
            sb.Append(Data);

            // m_Data becomes header plus data, so completing again would put a second header in
            // front.
            m_Data = sb.ToString();

            //Drop out if theres nothing listening
            if (RequestCompleted != null)
            {
                // With no subscriber this returns false, but the request is still Complete and
                // m_Data still rewritten.
                this.RequestCompleted(this, new RequestCompletedEventArgs(m_Data, ZALVEROClientNumber));
                return true;
            }
            return false;
        }

        /// <summary>
        /// This routine parses the request string that the client application sent to us.
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        public bool ParseRequest(string Data)
        {
            //Save the original DataReceived
            m_OriginalRequest = Data;

            //Parse the DataReceived
            string[] DataParse = Data.Split('.');

            //A request must carry every header field before the request data
            if (DataParse.Length < ReqDataStart)
                return false;

            //Determine the Request type and fill in the necessary requests variables from the DataParse
            if (DataParse.Length > 1)
            {
                // Reaching here means at least five parts, so every header index is valid. A
                // shorter request has returned false with only m_OriginalRequest changed.
                m_RequestFlavor = DataParse[ReqType];
                m_DeviceORI = DataParse[ReqDeviceORI];
                m_RequestState = DataParse[ReqState];
                m_CorrelationID = DataParse[ReqCorrID];
                m_StateUserName = DataParse[ReqUserName];

                // Matching is case-sensitive; any other flavor becomes Unknown, never Other.
                switch (m_RequestFlavor)
                {
                    case "RQ":
                        m_RequestType = enmRequestType.Plate;
                        break;
                    case "DQ":
                        m_RequestType = enmRequestType.Person;
                        break;
                    case "LOGON":
                        m_RequestType = enmRequestType.Logon;
                        break;
                    case "BQ":
                        m_RequestType = enmRequestType.Boat;
                        break;
                    case "QB": m_RequestType = enmRequestType.BoatStolen;
                        break;
                    case "QW":
                        m_RequestType = enmRequestType.Wanted;
                        break;
                    default: m_RequestType = enmRequestType.Unknown;
                        break;
                }
            }

            //Fill in the the Request Data - the rest of the code after the 5 above.
            m_Data = string.Join(".", DataParse, ReqDataStart, DataParse.Length - ReqDataStart);

            //Modify some of the m_Data based off the Request Type
            switch (m_RequestType)
            {
                // Data is everything after the fifth dot, joined again with dots, so dots inside
                // it survive; exactly five parts gives empty data. Logon keeps that data as is.
                case enmRequestType.Unknown:
                case enmRequestType.Plate:
                case enmRequestType.Person:
                case enmRequestType.Boat:
                case enmRequestType.BoatStolen:
                case enmRequestType.Wanted:
                    // State CT adds no suffix; e.g. state KS with data ABC123 gives
                    // "ABC123.TXTState/KS".
                    if (this.m_RequestState != "CT")
                        m_Data = m_Data + ".TXTState/" + m_RequestState;
                    // only the part of the correlation id after the '*' is sent
                    string[] tCorrelationID = this.m_CorrelationID.Split('*');
                    // A correlation ID without '*' fails the parse after m_Data has already
                    // changed. "APP*42" appends ".CorrelationID/42"; "A*B*C" sends only "B".
                    if (tCorrelationID.Length < 2)
                        return false;
                    m_Data = m_Data + ".CorrelationID/" + tCorrelationID[1];
                    break;
            }

            return true;
        }

        // Keys to the Header
        private string createHeaderLine()
        {
            StringBuilder sb = new StringBuilder(); ;
            string send;

            // Boat and BoatStolen also share one message type, CTBOAT000.
            switch (this.m_RequestType)
            {
                case enmRequestType.Unknown:
                    send = "CTUNKNOWN";
                    break;
                case enmRequestType.Plate:
                    send = "CTLIC0000";
                    break;
                case enmRequestType.Person: //Person uses the same message type as Plate
                    send = "CTLIC0000";
                    break;
                case enmRequestType.Logon:
                    send = "CTLOGON";
                    break;
                case enmRequestType.Boat:
                    send = "CTBOAT000";
                    break;
                case enmRequestType.BoatStolen:
                    send = "CTBOAT000";
                    break;
                case enmRequestType.Wanted:
                    send = "CTPERSON";
                    break;
                case enmRequestType.Other:
                    send = "CTOTHER";
                    break;
                default:
                    send = "CTUNKNOWN";
                    break;
            }
            // An empty key is replaced by ERR for good, so the header's first field is never
            // empty.
            if (m_MessageKey.Length == 0)
            {
                m_MessageKey = "ERR";
            }
            // e.g. "ERR.CTLIC0000.MDT35.APP*42.JDOE.none.TXT" when no key or LU name was set; the
            // full correlation ID, '*' included, goes in the header.
            sb.AppendFormat("{0}.{1}.{2}.{3}.{4}.{5}.TXT", m_MessageKey, send, this.m_DeviceORI, this.m_CorrelationID, this.m_StateUserName, this.m_LUName);

            return sb.ToString();
        }
        /// <summary>
        /// Orders by RequestTime, oldest first; compareRequest must not be null.
        /// </summary>
        public int CompareTo(Request compareRequest)
        {
            return this.m_RequestTime.CompareTo(compareRequest.RequestTime);
        }
    }
}
