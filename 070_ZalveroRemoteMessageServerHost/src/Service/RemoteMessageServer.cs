using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Zalvero.RemoteMessage.Server.Service
{
    /// <summary>
    /// The remote message tunnel: listens on a local TCP port and hands each connection's bytes on,
    /// both ways, to the tunnel service at url (its host and port), so remote paging clients reach
    /// the service through this one port.
    /// </summary>
    public class RemoteMessageServer
    {
        private readonly int _port;
        private readonly Uri _url;
        private TcpListener _listener;

        public RemoteMessageServer(int port, string url)
        {
            _port = port;
            _url = new Uri(url);
        }

        public void Start()
        {
            _listener = new TcpListener(IPAddress.Any, _port);
            _listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            if (_listener != null)
            {
                _listener.Stop();
                _listener = null;
            }
        }

        private void Accept()
        {
            try
            {
                while (_listener != null)
                {
                    TcpClient remote = _listener.AcceptTcpClient();
                    TcpClient tunnel = new TcpClient(_url.Host, _url.Port);
                    Pump(remote, tunnel);
                    Pump(tunnel, remote);
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private static void Pump(TcpClient from, TcpClient to)
        {
            new Thread(() =>
            {
                byte[] buffer = new byte[8192];
                try
                {
                    int read;
                    while ((read = from.GetStream().Read(buffer, 0, buffer.Length)) > 0)
                        to.GetStream().Write(buffer, 0, read);
                }
                catch (Exception) { }
                from.Close();
                to.Close();
            }) { IsBackground = true }.Start();
        }
    }
}
