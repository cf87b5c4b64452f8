// Melvato hub stand-in: answers the connector's calls (registration, public key, shared-key exchange, the
// certificate challenge, ping, document pushes and identities), stores what it is sent, and reaches each
// connection back through IBackplane (so 066's MelvatoBackplane can send it commands and queries).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Melvato.Client.Lib.Communication;
using Melvato.Connector.DTO.Models;
using Melvato.Connector.DTO.Models.Communication;
using Melvato.Crypto;
using Melvato.Crypto.MorseL;
using MorseL.Client;
using MorseL.Client.Middleware;
using MorseL.Scaleout;
using Newtonsoft.Json.Linq;

namespace MelvatoHub
{
    public class Hub : IBackplane, IDisposable
    {
        private readonly X509Certificate2 _certificate;
        private readonly TcpListener _listener;
        private readonly ConcurrentDictionary<string, HubConnection> _connections = new ConcurrentDictionary<string, HubConnection>();

        /// <summary>Documents pushed, by document type name and external id.</summary>
        public ConcurrentDictionary<string, ConcurrentDictionary<string, JToken>> Documents { get; } = new ConcurrentDictionary<string, ConcurrentDictionary<string, JToken>>();

        /// <summary>Every other call the connector made (responses to commands and queries...): method and arguments.</summary>
        public BlockingCollection<(string Method, JArray Arguments)> Received { get; } = new BlockingCollection<(string, JArray)>();

        public event Action<string> Registered;

        /// <summary>A connection's first ping: its connector has finished connecting and runs its passes.</summary>
        public event Action<string> Ready;
        public event Action<string> Log;

        public Guid CustomerAgencyId { get; } = Guid.NewGuid();

        public Hub(int port, X509Certificate2 certificate)
        {
            _certificate = certificate;
            _listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public void Start()
        {
            _listener.Start();
            Task.Run(AcceptLoop);
        }

        public void Dispose() => _listener.Stop();

        private async Task AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try { client = await _listener.AcceptTcpClientAsync(); }
                catch (ObjectDisposedException) { return; }
                catch (SocketException) { return; }
                _ = Task.Run(() => Serve(client));
            }
        }

        private async Task Serve(TcpClient client)
        {
            var connection = new HubConnection(client);
            try
            {
                await connection.Socket.HandshakeAsync();
                _connections[connection.Id] = connection;
                Log?.Invoke("connection " + connection.Id + " on " + connection.Socket.Path);
                await connection.SendAsync(new Message { Type = MessageType.ConnectionId, Id = connection.Id });
                byte[] frame;
                while ((frame = await connection.Socket.ReadMessageAsync()) != null)
                {
                    var message = await Pipeline.UnpackAsync(connection.Middleware, null, frame);
                    if (message.Type == MessageType.Invocation) await Answer(connection, message);
                }
            }
            catch (Exception e)
            {
                Log?.Invoke("connection " + connection.Id + " failed: " + e.Message);
            }
            _connections.TryRemove(connection.Id, out _);
            client.Close();
        }

        private async Task Answer(HubConnection connection, Message message)
        {
            var reply = new Message { Type = MessageType.Result, Id = message.Id };
            Action afterReply = null;
            try
            {
                var request = message.Arguments.Count > 0 ? message.Arguments[0].ToObject<MelvatoRequest>(Message.Serializer) : MelvatoRequest.Empty;
                reply.Result = JToken.FromObject(Handle(connection, message.Method, request, ref afterReply), Message.Serializer);
            }
            catch (Exception e)
            {
                reply.Result = JToken.FromObject(new MelvatoResponse { Exception = e.Message });
            }
            await connection.SendAsync(reply);
            afterReply?.Invoke();
        }

        private object Handle(HubConnection connection, string method, MelvatoRequest request, ref Action afterReply)
        {
            Log?.Invoke("call " + method);
            switch (method)
            {
                case "RegisterAgencyExtended":
                    Registered?.Invoke(connection.Id);
                    return new MelvatoResponse<RegisterAgencyResponseV1>
                    {
                        Result = new RegisterAgencyResponseV1
                        {
                            CustomerAgency = new CustomerAgencyV1 { CustomerAgencyId = CustomerAgencyId, CustomerId = CustomerAgencyId, Name = request.Get<string>(0) },
                            CustomerInterfaceId = Guid.NewGuid(),
                            Configurations = new Dictionary<Melvato.Connector.DTO.InterfaceConfiguration.CustomerInterfaceConfigurationKeyV1, string>()
                        }
                    };
                case "RequestPublicKey":
                    return new MelvatoResponse<PublicKeyResponseV1>
                    {
                        Result = new PublicKeyResponseV1
                        {
                            Melvato = _certificate.Export(X509ContentType.Cert),
                            SupportedProtocols = new[] { SecureConnectionProtocolV1.AesWithInitializationVectorRotation },
                            SupportedConnectionProtocolFeatures = new HashSet<ConnectionProtocolFeatureV1> { ConnectionProtocolFeatureV1.GzipCompression, ConnectionProtocolFeatureV1.EncryptedCertificateChallenge }
                        }
                    };
                case "EstablishSecureConnection":
                    var parameters = CryptoParameters.FromBytes(_certificate.GetRSAPrivateKey().Decrypt(request.Get<byte[]>(0), RSAEncryptionPadding.OaepSHA1));
                    var key = Aes.Create();
                    key.Mode = CipherMode.CBC;
                    key.Padding = PaddingMode.PKCS7;
                    key.Key = parameters.Key;
                    key.IV = parameters.IV;
                    afterReply = () => connection.Secure(key);
                    return new MelvatoResponse<bool> { Result = true };
                case "RequestCertificateChallenge":
                    var challenge = request.Get<CryptoObject<ServerCertificateChallengeV1>>(0).GetObjectAsync(_certificate).Result;
                    connection.ClientCertificate = new X509Certificate2(challenge.PublicKey);
                    connection.Challenge = Guid.NewGuid().ToString();
                    return new MelvatoResponse<CryptoObject<ServerCertificateChallengeResponseV1>>
                    {
                        Result = CryptoObject<ServerCertificateChallengeResponseV1>.EncryptObjectAsync(new ServerCertificateChallengeResponseV1
                        {
                            PublicKey = _certificate.Export(X509ContentType.Cert),
                            ConfirmedChallenge = challenge.Challenge,
                            Challenge = connection.Challenge
                        }, connection.ClientCertificate).Result
                    };
                case "CertificateChallengeResponse":
                    var answer = request.Get<CryptoObject<ClientCertificateChallengeResponseV1>>(0).GetObjectAsync(_certificate).Result;
                    return new MelvatoResponse<bool> { Result = connection.Challenge != null && answer.ConfirmedChallenge == connection.Challenge };
                case "Ping":
                    if (!connection.Pinged)
                    {
                        connection.Pinged = true;
                        afterReply = () => Ready?.Invoke(connection.Id);
                    }
                    return new MelvatoResponse();
                case "PushDocumentIdentities":
                    var type = request.Get<DocumentTypeV1>(1).ToString();
                    var known = Documents.GetOrAdd(type, _ => new ConcurrentDictionary<string, JToken>());
                    return new MelvatoResponse<PeriodicBaselineValidationResultV1>
                    {
                        Result = new PeriodicBaselineValidationResultV1
                        {
                            DocumentType = request.Get<DocumentTypeV1>(1),
                            UnknownDocumentExternalIds = request.Get<string[]>(0).Where(id => !known.ContainsKey(id)).ToArray(),
                            StaleDocumentExternalIds = new string[0]
                        }
                    };
            }
            if (method.StartsWith("Push") && method.EndsWith("Patches")) return Import(method.Substring(4, method.Length - 11), request.Get<JObject>(0));
            Received.Add((method, Enumerable.Range(0, request.Count).Aggregate(new JArray(), (a, i) => { a.Add(request.Get<JToken>(i)); return a; })));
            return new MelvatoResponse();
        }

        /// <summary>Stores full documents and notes patched ones; every document sent counts as imported.</summary>
        private MelvatoResponse<JObject> Import(string documentType, JObject patchRequest)
        {
            var store = Documents.GetOrAdd(documentType, _ => new ConcurrentDictionary<string, JToken>());
            var imported = new List<string>();
            foreach (var document in patchRequest["FullDocuments"] ?? new JArray())
            {
                var id = (string)document["ExternalId"];
                store[id] = document;
                imported.Add(id);
            }
            foreach (var patch in patchRequest["PatchDocuments"] ?? new JArray())
            {
                var id = (string)patch["PrimaryKey"];
                store.AddOrUpdate(id, patch, (_, old) => old);
                imported.Add(id);
            }
            Log?.Invoke("imported " + imported.Count + " " + documentType);
            return new MelvatoResponse<JObject>
            {
                Result = new JObject
                {
                    ["ImportedDocuments"] = new JArray(imported),
                    ["FailedImportedDocuments"] = new JArray(),
                    ["FailedPatchDocuments"] = new JArray()
                }
            };
        }

        public Task InvokeAsync(string connectionId, string methodName, params object[] arguments) =>
            _connections[connectionId].SendAsync(Message.Invocation(Guid.NewGuid().ToString("N"), methodName, arguments));

        public Task InvokeGroupAsync(string group, string methodName, params object[] arguments) =>
            Task.WhenAll(_connections.Keys.Select(id => InvokeAsync(id, methodName, arguments)));

        public Task DisconnectClientAsync(string connectionId)
        {
            if (_connections.TryGetValue(connectionId, out var connection)) connection.Client.Close();
            return Task.CompletedTask;
        }

        private class HubConnection
        {
            private readonly EncryptionMiddleware _encryption = new EncryptionMiddleware();
            private readonly GzipMiddleware _gzip = new GzipMiddleware(null, CompressionLevel.Fastest);
            private readonly System.Threading.SemaphoreSlim _sendLock = new System.Threading.SemaphoreSlim(1, 1);

            public HubConnection(TcpClient client)
            {
                Client = client;
                Socket = new WebSocketServerConnection(client);
                Middleware = new List<IMiddleware> { _encryption, _gzip };
            }

            public string Id { get; } = Guid.NewGuid().ToString();
            public TcpClient Client { get; }
            public WebSocketServerConnection Socket { get; }
            public List<IMiddleware> Middleware { get; }
            public X509Certificate2 ClientCertificate { get; set; }
            public string Challenge { get; set; }
            public bool Pinged { get; set; }

            /// <summary>From the reply to EstablishSecureConnection on, both ways are encrypted (IV rotated) and gzipped.</summary>
            public void Secure(Aes key)
            {
                _encryption.SharedKey = key;
                _encryption.SupportsIvRotation = true;
                _gzip.SupportsGzipCompression = true;
            }

            public async Task SendAsync(Message message)
            {
                await _sendLock.WaitAsync();
                try { await Socket.SendAsync(await Pipeline.PackAsync(Middleware, message)); }
                finally { _sendLock.Release(); }
            }
        }
    }
}
