/*
 * Keeps a pool of 3270 sessions keyed by an increasing session number, grows it up to a settable
 * maximum, and hands each incoming request to a free, ready session, preferring the one idle
 * longest. Each session is created with a logon request built from the stored state credentials
 * and host. Its shutdown, completion and update events flow back into this class. The shutdown
 * handler removes the session from the pool, marks its LU name as not in use, updates the count of
 * live collect connections and may lower the maximum. Completed requests are re-raised to
 * subscribers except logon completions, and CollectConnectionStatus fires when the connection
 * count falls to zero or rises from zero. Set the state credentials and call ChangeMaxSessions
 * with a positive value before requests can be served, since the maximum starts at zero.
 */
using System;
using System.Collections.Generic;
using VelnoLix.Events;

namespace VelnoLix.Classes
{
    /// <summary>
    /// class to handle the 3270 sessions.  It will either create a new or
    /// update an existing mainframe session and process whatever request is
    /// waiting.
    /// </summary>
    public class SessionQue
    {
        // members
        private int m_TimeOutTime = 120; // number of seconds any session has to be idle before being logged off.
        /// <summary>
        /// Starts at zero, so CreateSession adds nothing until ChangeMaxSessions receives a value
        /// of 1 or more.
        /// </summary>
        private int m_MaxNumberSessions;
        /// <summary>
        /// Next session number to hand out; it is post-incremented in CreateSession, so numbers
        /// start at 1 and are not reused after a session is removed.
        /// </summary>
        private int m_sessionCounter = 1;

        private string m_StateHostAddress;
        private int m_StateHostPort;
        /// <summary>
        /// Count of sessions taken as connected; changeCollectConnections keeps it at zero or
        /// above.
        /// </summary>
        private int m_CurrentCollectConnections;
        private string m_StateUserID = "";
        public string StateUserID
        {
            get { return m_StateUserID; }
            set { m_StateUserID = value; }
        }
        private string m_StatePassword = "";
        public string StatePassword
        {
            get { return m_StatePassword; }
            set { m_StatePassword = value; }
        }


        /// <summary>
        /// Live sessions keyed by session number; Session_SessionShutdown reads the number back
        /// from Session.SessionNumber to remove the entry.
        /// </summary>
        private Dictionary<int, Session> m_SessionQue = new Dictionary<int, Session>();
        /// <summary>
        /// Maps each LU name to an in-use flag; buildLUList enters names as false, and a session's
        /// shutdown resets its LU to false.
        /// </summary>
        private Dictionary<string, bool> m_LUList = new Dictionary<string, bool>();
        /// <summary>
        /// Users keyed by a string ID; removeUserFromDeviceORI drops every entry whose DeviceORI
        /// matches.
        /// </summary>
        private Dictionary<string, StateUser> m_UserList = new Dictionary<string, StateUser>();

        // members for events
        public event RequestCompletedEventHandler RequestCompleted;
        public event RequestUpdatedEventHandler RequestUpdated;
        public event CollectConnectionStatusEventHandler CollectConnectionStatus;

        public SessionQue()
        { }

        public SessionQue(int TimeOutTime, string StateHostAddress, int StateHostPort)
        {
            m_TimeOutTime = TimeOutTime;
            m_StateHostAddress = StateHostAddress;
            m_StateHostPort = StateHostPort;
        }

        /// <summary>
        /// Splits the comma-separated list and adds each name as not in use. Dictionary.Add throws
        /// ArgumentException for a name already present, whether it is repeated in the same list or
        /// was loaded by an earlier call. Names are not trimmed, so "A, B" stores " B".
        /// </summary>
        private void buildLUList(string LUList)
        {
            bool available = false;
            foreach (string s in LUList.Split(','))
            {
                m_LUList.Add(s, available);
            }
        }

        /// <summary>
        /// Values below 1 leave the maximum unchanged and return it; other values are stored. The
        /// pool only grows here: with 2 sessions and a new maximum of 5, the loop calls
        /// CreateSession three times (i = 2, 3, 4), while a pool larger than the maximum is left as
        /// it is.
        /// </summary>
        public int ChangeMaxSessions(int newMaxSessions)
        {
            if (newMaxSessions < 1) newMaxSessions = m_MaxNumberSessions; // keep the present value
            else m_MaxNumberSessions = newMaxSessions;
            if (m_SessionQue.Count != m_MaxNumberSessions)
            {
                if (m_SessionQue.Count < m_MaxNumberSessions)
                {
                    for (int i = m_SessionQue.Count; i < m_MaxNumberSessions; i++)
                    {
                        CreateSession();
                    }
                }
            }
            return m_MaxNumberSessions;
        }

        /// <summary>
        /// Pushes the new idle timeout to every existing session; sessions created later get it
        /// through their constructor.
        /// </summary>
        public int ChangeSessionTimeout(int newSessionTimeout)
        {
            m_TimeOutTime = newSessionTimeout;
            foreach (KeyValuePair<int, Session> kvp in m_SessionQue)
            {
                kvp.Value.TimeOutTime = m_TimeOutTime;
            }
            return m_TimeOutTime;
        }

        /// <summary>
        /// Shuts every session down with reason StateServerChanged, then stores the new host and
        /// port before topping the pool up. Sessions created by that top-up therefore log on to the
        /// new server.
        /// </summary>
        public void ChangeStateServer(string StateHostAddress, int StateHostPort)
        {
            ShutdownSessions(true, enmSessionShutdownReason.StateServerChanged);
            m_StateHostAddress = StateHostAddress;
            m_StateHostPort = StateHostPort;
            ChangeMaxSessions(m_MaxNumberSessions);
        }

        public void ChangeLUList(string luList)
        {
            buildLUList(luList);
        }

        /// <summary>
        /// When ShutdownRegardless is false, each session only checks its own idle timeout instead
        /// of being shut down.
        /// </summary>
        public void ShutdownSessions(bool ShutdownRegardless, enmSessionShutdownReason enmShutDownReason)
        {
            int[] keyList = new int[m_SessionQue.Count];
            m_SessionQue.Keys.CopyTo(keyList, 0);
            foreach (int key in keyList) // use the copy to prevent run on iteration error due to shutdown removing item from the queue
            {
                // An earlier shutdown in this loop may already have removed the session, so its
                // key is checked again.
                if (m_SessionQue.ContainsKey(key))
                {
                    if (ShutdownRegardless) m_SessionQue[key].Shutdown(enmShutDownReason, "external call to shutdown");
                    else m_SessionQue[key].CheckIdleTimeout();
                }
            }
        }

        /// <summary>
        /// Returns true once the request is handed to a session, and false when no session is both
        /// free and ready. The longest-idle free session is tried first. Failing that, the pool is
        /// topped up to the maximum and scanned again, so a session created in this call is used
        /// only if it already reports Ready.
        /// </summary>
        public bool ProcessRequest(Request req)
        {
            int oldestSessionID = findOldestSessionUsed();
            if (oldestSessionID > -1)
            {
                m_SessionQue[oldestSessionID].NewRequest(req);
                return true;
            }

            ChangeMaxSessions(m_MaxNumberSessions);

            if (m_SessionQue.Count > 0)
            {
                foreach (KeyValuePair<int, Session> kvp in m_SessionQue)
                {
                    if ((kvp.Value.SessionStatus == Session.enumSessionStatus.Free) &&
                        (kvp.Value.TN3270ClientConnectionStatus == Session.enum3270ConnectionStatus.Ready))
                    {
                        m_SessionQue[kvp.Key].NewRequest(req);
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the key of the free, ready session with the earliest LastProcessedTime, or -1 if
        /// there is none. dt starts at the current time, so a session qualifies only if it was last
        /// used strictly before now. With sessions last used 5 s and 60 s ago, the 60 s one wins.
        /// </summary>
        private int findOldestSessionUsed()
        {
            DateTime dt = DateTime.Now;
            int oldestSessionUsed = -1;

            // find the session with the oldest last use
            foreach (KeyValuePair<int, Session> kvp in m_SessionQue)
            {
                if ((kvp.Value.SessionStatus == Session.enumSessionStatus.Free) &&
                    (kvp.Value.TN3270ClientConnectionStatus == Session.enum3270ConnectionStatus.Ready) &&
                    (kvp.Value.LastProcessedTime < dt))
                {
                    dt = kvp.Value.LastProcessedTime;
                    oldestSessionUsed = kvp.Key;
                }
            }

            return oldestSessionUsed;
        }

        /// <summary>
        /// Passes hungTimeout to every session's own check, iterating over a copy of the keys for
        /// the same reason as ShutdownSessions.
        /// </summary>
        public void CheckHungSession(int hungTimeout)
        {
            int[] keyList = new int[m_SessionQue.Count];
            m_SessionQue.Keys.CopyTo(keyList, 0);
            foreach (int key in keyList) // use the copy to prevent run on iteration error due to shutdown removing item from the queue
            {
                if (m_SessionQue.ContainsKey(key)) m_SessionQue[key].CheckHungSession(hungTimeout);
            }
        }

        private bool doNothing(Request req) { return false; }

        /// <summary>
        /// Adds one session if the pool is below the maximum, and counts it through
        /// changeCollectConnections(1). The session starts with a logon request built from the
        /// current StateUserID and StatePassword, so these must be set beforehand. FirstSession is
        /// true only when the pool is empty.
        /// </summary>
        private void CreateSession()
        {
            if (m_SessionQue.Count < m_MaxNumberSessions)
            {
                bool FirstSession = m_SessionQue.Count == 0;
                string LUName = "";
                int sessionID = m_sessionCounter++;

                Session s;
                if (LUName == "")
                {
                    s = new Session(FirstSession, m_TimeOutTime, stateLogonRequest(m_StateUserID, m_StatePassword), m_StateHostAddress, m_StateHostPort, sessionID);
                }
                else
                {
                    s = new Session(FirstSession, m_TimeOutTime, stateLogonRequest(m_StateUserID, m_StatePassword), m_StateHostAddress, m_StateHostPort, sessionID, LUName);
                }

                // add the event listeners
                s.SessionShutdown += new SessionShutdownEventHandler(Session_SessionShutdown);
                s.RequestCompleted += new RequestCompletedEventHandler(Session_RequestCompleted);
                s.RequestUpdated += new RequestUpdatedEventHandler(Session_RequestUpdated);

                m_SessionQue.Add(sessionID, s);
                changeCollectConnections(1);
            }
        }

        /// <summary>
        /// Variant that starts the session with the caller's request instead of the state logon.
        /// </summary>
        private void CreateSession(Request req)
        {
            if (m_SessionQue.Count < m_MaxNumberSessions)
            {
                bool FirstSession = m_SessionQue.Count == 0;
                string LUName = "";
                int sessionID = m_sessionCounter++;

                Session s;
                if (LUName == "") s = new Session(FirstSession, m_TimeOutTime, req, m_StateHostAddress, m_StateHostPort, sessionID);
                else
                {
                    if (req.RequestType == enmRequestType.Logon) s = new Session(FirstSession, m_TimeOutTime, req, m_StateHostAddress, m_StateHostPort, sessionID, LUName);
                    else
                    {
                        s = new Session(FirstSession, m_TimeOutTime, m_StateHostAddress, m_StateHostPort, sessionID, LUName);
                        s.NewRequest(req);
                    }
                }

                // add the event listeners
                s.SessionShutdown += new SessionShutdownEventHandler(Session_SessionShutdown);
                s.RequestCompleted += new RequestCompletedEventHandler(Session_RequestCompleted);

                m_SessionQue.Add(sessionID, s);
                changeCollectConnections(1);
            }
        }

        /// <summary>
        /// Logon completions, such as the state logon each new session starts with, stop here; all
        /// others are re-raised unchanged. The sender must be a Request, or the cast throws
        /// InvalidCastException.
        /// </summary>
        private void Session_RequestCompleted(object sender, RequestCompletedEventArgs e)
        {
            // this sub eats the automated logon after a new session goes up.
            if (((Request)sender).RequestType != enmRequestType.Logon)
            {
                if (RequestCompleted != null) RequestCompleted(sender, e); // bubble the event up to whoever wants it.
            }
        }

        private void Session_RequestUpdated(object sender, RequestUpdatedEventArgs e)
        {
            if (RequestUpdated != null) RequestUpdated(sender, e);
        }

        /// <summary>
        /// Removes the session under a lock on the pool, detaches its handlers, frees its LU name
        /// and decrements the connection count. When the reason is TN3270ConnectionNotConnected and
        /// the maximum is above 1, the maximum drops by one before topping up. With a maximum of 3
        /// and two sessions left, it becomes 2 and no session is created.
        /// </summary>
        private void Session_SessionShutdown(object sender, SessionShutdownEventArgs e)
        {
            Session s = (Session)sender;
            int sessionNumber = s.SessionNumber;
            string LUName = s.LUName;

            lock (m_SessionQue) { if (m_SessionQue.ContainsKey(sessionNumber)) m_SessionQue.Remove(sessionNumber); }
            s.SessionShutdown -= new SessionShutdownEventHandler(Session_SessionShutdown);
            s.RequestCompleted -= new RequestCompletedEventHandler(Session_RequestCompleted);
            s = null;

            if (m_LUList.ContainsKey(LUName)) m_LUList[LUName] = false;

            changeCollectConnections(-1);
            if (e.ShutdownReason == enmSessionShutdownReason.TN3270ConnectionNotConnected && m_MaxNumberSessions > 1)
            {
                m_MaxNumberSessions--;
                ChangeMaxSessions(m_MaxNumberSessions);
            }
        }

        private string nextLUName()
        {
            return "";
        }

        /// <summary>
        /// Answers a client with a synthetic completed Logon request reporting that a collect logon
        /// is required. It raises RequestCompleted directly, so it bypasses the Logon filter in
        /// Session_RequestCompleted. It does nothing when there are no subscribers.
        /// </summary>
        private void createNeedLogonRequest(string DeviceORI, string StateUserName, int ZALVEROSocketClient)
        {
            if (RequestCompleted != null)
            {
                string logonError = "A COLLECT LOGON MUST BE PERFORMED BEFORE ANY QUERIES CAN BE SUBMITTED.";
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                Request req = new Request(ZALVEROSocketClient);
                req.StateUserName = StateUserName;
                req.DeviceORI = DeviceORI;
                req.RequestType = enmRequestType.Logon;
                req.CorrelationID = "*_";
                req.LUName = "none";
                req.MessageKey = "LOGON";
                req.IncludeInStats = false;
                // The header line joins the message key, CTLOGON, device ORI, correlation ID, user
                // name and LU name with dots and ends in .TXT.
                sb.AppendFormat("{0}.{1}.{2}.{3}.{4}.{5}.TXT", req.MessageKey, "CTLOGON", req.DeviceORI, req.CorrelationID, req.StateUserName, req.LUName);
                sb.AppendLine();
                sb.AppendLine("LOGON FAILED");
                sb.AppendLine(logonError);
                req.Data = sb.ToString();

                RequestCompleted(req, new RequestCompletedEventArgs(req.Data, req.ZALVEROClientNumber));
            }
        }

        /// <summary>
        /// Builds the logon each new session starts with: it formats a dot-separated request line
        /// holding the credentials and lets Request.ParseRequest fill in the fields.
        /// </summary>
        private Request stateLogonRequest(string stateUserID, string statePassword)
        {
            Request r = new Request();
            string reqLine = string.Format("LOGON.none.CT.*none..{0}.{1}", stateUserID, statePassword);
            r.IncludeInStats = false;
            r.ParseRequest(reqLine);
            return r;
        }

        /// <summary>
        /// Collects the matching keys first, because removing from a Dictionary while enumerating
        /// it throws. The keys are joined with a leading '~', so keys "A" and "B" give "~A~B",
        /// which splits to "", "A" and "B"; the length check skips the empty first element.
        /// </summary>
        private void removeUserFromDeviceORI(string deviceORI)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (KeyValuePair<string, StateUser> kvp in m_UserList)
            {
                if (kvp.Value.DeviceORI == deviceORI) sb.AppendFormat("~{0}", kvp.Key);
            }
            if (sb.Length > 0)
            {
                string[] removeUIDs = sb.ToString().Split('~');
                lock (m_UserList)
                {
                    foreach (string s in removeUIDs)
                    {
                        if (s.Length > 0 && m_UserList.ContainsKey(s)) m_UserList.Remove(s);
                    }
                }
            }
        }

        /// <summary>
        /// A positive argument raises the count to 1 when it is below 1, raising "Connected to
        /// COLLECT"; otherwise it adds to the count. A negative argument subtracts, clamps at 0 and
        /// raises "Lost Connection to COLLECT" once the count is below 1. Trace: 0 +1 gives 1 with
        /// an event, +1 gives 2 silently, -1 gives 1 silently, and -1 gives 0 with an event. Zero
        /// changes nothing.
        /// </summary>
        private void changeCollectConnections(int sessionCounter)
        {
            // this tells us when all the collect connections are down so we can try to automatically reconnect them 
            if (sessionCounter < 0)
            {
                m_CurrentCollectConnections += sessionCounter; // negitive integer so this will decrement
                if (m_CurrentCollectConnections < 1)
                {
                    m_CurrentCollectConnections = 0;
                    if (CollectConnectionStatus != null) CollectConnectionStatus(this, new CollectConnectionStatusEventArgs("Lost Connection to COLLECT"));
                }
            }
            if (sessionCounter > 0)
            {
                if (m_CurrentCollectConnections < 1)
                {
                    m_CurrentCollectConnections = 1;
                    if (CollectConnectionStatus != null) CollectConnectionStatus(this, new CollectConnectionStatusEventArgs("Connected to COLLECT"));
                }
                else
                {
                    m_CurrentCollectConnections += sessionCounter;
                }
            }
        }
    }
}
