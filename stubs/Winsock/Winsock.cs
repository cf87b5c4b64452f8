// Winsock: a stand-in for the MS Winsock ActiveX control (MSWINSCK.OCX through its AxMSWinsockLib/MSWinsockLib interop
// assemblies), which can't be had here. Only the members that 046 DorriTor calls, over System.Net.Sockets, TCP only:
// Bind/Listen raise ConnectionRequest for each client, Accept(requestID) takes it, arriving bytes raise DataArrival and
// are read with GetData, SendData writes, the peer's close raises CloseEvent and a socket fault Error. As the control
// does, events are raised on the thread of the form that holds it (once it has a window).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

namespace MSWinsockLib
{
    public enum StateConstants
    {
        sckClosed = 0,
        sckOpen = 1,
        sckListening = 2,
        sckConnectionPending = 3,
        sckResolvingHost = 4,
        sckHostResolved = 5,
        sckConnecting = 6,
        sckConnected = 7,
        sckClosing = 8,
        sckError = 9
    }
}

namespace AxMSWinsockLib
{
    using MSWinsockLib;

    public class DMSWinsockControlEvents_ConnectionRequestEvent
    {
        public int requestID;
        public DMSWinsockControlEvents_ConnectionRequestEvent(int requestID) { this.requestID = requestID; }
    }

    public class DMSWinsockControlEvents_DataArrivalEvent
    {
        public int bytesTotal;
        public DMSWinsockControlEvents_DataArrivalEvent(int bytesTotal) { this.bytesTotal = bytesTotal; }
    }

    public class DMSWinsockControlEvents_ErrorEvent
    {
        public short number;
        public string description;
        public DMSWinsockControlEvents_ErrorEvent(short number, string description) { this.number = number; this.description = description; }
    }

    public delegate void DMSWinsockControlEvents_ConnectionRequestEventHandler(object sender, DMSWinsockControlEvents_ConnectionRequestEvent e);
    public delegate void DMSWinsockControlEvents_DataArrivalEventHandler(object sender, DMSWinsockControlEvents_DataArrivalEvent e);
    public delegate void DMSWinsockControlEvents_ErrorEventHandler(object sender, DMSWinsockControlEvents_ErrorEvent e);

    public class AxWinsock : Control, ISupportInitialize
    {
        private readonly object sync = new object();
        private readonly Dictionary<int, Socket> pending = new Dictionary<int, Socket>();
        private readonly MemoryStream received = new MemoryStream();
        private TcpListener listener;
        private Socket connection;
        private int nextRequestID;
        private string localIP;
        private short state = (short)StateConstants.sckClosed;

        public event DMSWinsockControlEvents_ConnectionRequestEventHandler ConnectionRequest;
        public event DMSWinsockControlEvents_DataArrivalEventHandler DataArrival;
        public event DMSWinsockControlEvents_ErrorEventHandler Error;
        public event EventHandler CloseEvent;
        public event EventHandler SendComplete;

        /// <summary>The control's saved properties; nothing is kept in them here.</summary>
        [Browsable(false)]
        public AxHost.State OcxState { get; set; }

        public short CtlState { get { return state; } }

        public int LocalPort { get; set; }

        /// <summary>The address bound to, else this machine's first IPv4 address.</summary>
        public string LocalIP
        {
            get
            {
                if (!string.IsNullOrEmpty(localIP)) { return localIP; }
                foreach (IPAddress a in Dns.GetHostAddresses(Dns.GetHostName()))
                {
                    if (a.AddressFamily == AddressFamily.InterNetwork) { return a.ToString(); }
                }
                return IPAddress.Loopback.ToString();
            }
        }

        public string RemoteHostIP { get { return connection == null ? "" : ((IPEndPoint)connection.RemoteEndPoint).Address.ToString(); } }

        public int RemotePort { get { return connection == null ? 0 : ((IPEndPoint)connection.RemoteEndPoint).Port; } }

        public void BeginInit() { }

        public void EndInit() { }

        public void Bind(object LocalPort = null, object LocalIP = null)
        {
            if (LocalPort != null) { this.LocalPort = Convert.ToInt32(LocalPort); }
            localIP = LocalIP == null ? null : Convert.ToString(LocalIP);
            state = (short)StateConstants.sckOpen;
        }

        public void Listen()
        {
            IPAddress address = string.IsNullOrEmpty(localIP) ? IPAddress.Any : IPAddress.Parse(localIP);
            listener = new TcpListener(address, LocalPort);
            listener.Start();
            LocalPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            state = (short)StateConstants.sckListening;
            listener.BeginAcceptSocket(OnAccept, listener);
        }

        private void OnAccept(IAsyncResult ar)
        {
            TcpListener l = (TcpListener)ar.AsyncState;
            Socket s;
            try { s = l.EndAcceptSocket(ar); } catch (Exception) { return; }
            int id;
            lock (sync) { id = ++nextRequestID; pending[id] = s; }
            try { l.BeginAcceptSocket(OnAccept, l); } catch (Exception) { }
            Raise(() => { if (ConnectionRequest != null) ConnectionRequest(this, new DMSWinsockControlEvents_ConnectionRequestEvent(id)); });
        }

        public void Accept(int requestID)
        {
            Socket s;
            lock (sync) { s = pending[requestID]; pending.Remove(requestID); }
            connection = s;
            state = (short)StateConstants.sckConnected;
            byte[] buffer = new byte[8192];
            s.BeginReceive(buffer, 0, buffer.Length, SocketFlags.None, OnReceive, new object[] { s, buffer });
        }

        private void OnReceive(IAsyncResult ar)
        {
            object[] st = (object[])ar.AsyncState;
            Socket s = (Socket)st[0];
            byte[] buffer = (byte[])st[1];
            int n;
            try { n = s.EndReceive(ar); }
            catch (ObjectDisposedException) { return; }
            catch (SocketException ex)
            {
                if (s != connection) { return; }
                state = (short)StateConstants.sckError;
                Raise(() => { if (Error != null) Error(this, new DMSWinsockControlEvents_ErrorEvent((short)ex.ErrorCode, ex.Message)); });
                return;
            }
            if (n == 0)
            {
                if (s != connection) { return; }
                state = (short)StateConstants.sckClosing;
                Raise(() => { if (CloseEvent != null) CloseEvent(this, EventArgs.Empty); });
                return;
            }
            int total;
            lock (sync) { received.Write(buffer, 0, n); total = (int)received.Length; }
            Raise(() => { if (DataArrival != null) DataArrival(this, new DMSWinsockControlEvents_DataArrivalEvent(total)); });
            try { s.BeginReceive(buffer, 0, buffer.Length, SocketFlags.None, OnReceive, st); } catch (ObjectDisposedException) { }
        }

        /// <summary>Hands over (and removes) all bytes received so far, as a byte array.</summary>
        public void GetData(ref object data, object type = null, object maxLen = null)
        {
            lock (sync) { data = received.ToArray(); received.SetLength(0); }
        }

        public void SendData(object data)
        {
            byte[] bytes = data as byte[] ?? Encoding.Default.GetBytes(Convert.ToString(data));
            connection.Send(bytes);
            Raise(() => { if (SendComplete != null) SendComplete(this, EventArgs.Empty); });
        }

        /// <summary>Closes the listening or connected socket; requests not yet accepted stay for Accept.</summary>
        public void Close()
        {
            if (listener != null) { listener.Stop(); listener = null; }
            if (connection != null) { connection.Close(); connection = null; }
            lock (sync) { received.SetLength(0); }
            state = (short)StateConstants.sckClosed;
        }

        private void Raise(MethodInvoker a)
        {
            if (IsHandleCreated) { try { BeginInvoke(a); } catch (InvalidOperationException) { } }
            else { a(); }
        }
    }
}
