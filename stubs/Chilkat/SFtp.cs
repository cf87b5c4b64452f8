// Stand-in for Chilkat.SFtp: connect, password or key login and upload, handed on to SSH.NET's SftpClient.
using System.Collections.Generic;
using System.IO;
using Renci.SshNet;

namespace Chilkat
{
    public class SFtp : Component
    {
        private string _host;
        private int _port;
        private SftpClient _client;
        private readonly Dictionary<string, string> _handles = new Dictionary<string, string>();

        public int ConnectTimeoutMs { get; set; }

        public int IdleTimeoutMs { get; set; }

        public bool Connect(string hostname, int port)
        {
            return Run(() => { _host = hostname; _port = port; return true; });
        }

        public bool AuthenticatePw(string login, string password)
        {
            return Run(() =>
            {
                _client = new SftpClient(_host, _port, login, password);
                if (ConnectTimeoutMs > 0) _client.ConnectionInfo.Timeout = System.TimeSpan.FromMilliseconds(ConnectTimeoutMs);
                if (IdleTimeoutMs > 0) _client.OperationTimeout = System.TimeSpan.FromMilliseconds(IdleTimeoutMs);
                _client.Connect();
                return true;
            });
        }

        public bool AuthenticatePk(string login, SshKey key)
        {
            return AuthenticatePwPk(login, null, key);
        }

        public bool AuthenticatePwPk(string login, string password, SshKey key)
        {
            return Run(() =>
            {
                AuthenticationMethod keyLogin = new PrivateKeyAuthenticationMethod(login, key.KeyFile);
                _client = new SftpClient(new ConnectionInfo(_host, _port, login, password == null ? new[] { keyLogin } : new[] { keyLogin, new PasswordAuthenticationMethod(login, password) }));
                if (ConnectTimeoutMs > 0) _client.ConnectionInfo.Timeout = System.TimeSpan.FromMilliseconds(ConnectTimeoutMs);
                if (IdleTimeoutMs > 0) _client.OperationTimeout = System.TimeSpan.FromMilliseconds(IdleTimeoutMs);
                _client.Connect();
                return true;
            });
        }

        public bool InitializeSftp()
        {
            return Run(() => _client != null && _client.IsConnected);
        }

        /// <summary>Returns a handle for the remote file, or null.</summary>
        public string OpenFile(string remotePath, string access, string createDisposition)
        {
            string handle = "h" + _handles.Count;
            return Run(() => { _handles[handle] = remotePath; return true; }) ? handle : null;
        }

        public bool UploadFile(string handle, string localPath)
        {
            return Run(() => UploadFileByName(_handles[handle], localPath));
        }

        public bool CloseHandle(string handle)
        {
            return Run(() => _handles.Remove(handle));
        }

        public bool UploadFileByName(string remotePath, string localPath)
        {
            return Run(() =>
            {
                using (FileStream local = File.OpenRead(localPath))
                {
                    _client.UploadFile(local, remotePath, true);
                }
                return true;
            });
        }

        public override void Dispose()
        {
            if (_client != null)
            {
                _client.Dispose();
                _client = null;
            }
        }
    }
}
