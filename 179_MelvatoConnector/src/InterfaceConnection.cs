/*
 * Maintains one MorseL client connection from an agency connector to the server and carries
 * traffic both ways over it. Connect opens the socket and attaches handlers that turn each server
 * call into a call on the interface delegate or the internal delegate. Where the call expects one,
 * a reply follows. Connect then registers the interface and negotiates a shared encryption key,
 * gzip and a certificate challenge. The outbound side (the SendData overloads and the Push, Ping
 * and media methods) funnels into InvokeWrappedAsync on the same _hubConnection, with a per-call
 * timeout from configuration. These paths share the connection, two reusable middleware objects
 * and the customer IDs learned at registration, so Connect has to finish before anything else is
 * sent.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net.WebSockets;
using MorseL.Client;
using System.Net;
using System.Collections.Concurrent;
using System.Data;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Melvato.Connector.DTO.Models;
using Melvato.Connector.DTO.Models.Communication;
using Melvato.Connector.DTO.Models.Queries;
using Melvato.Connector.DTO.Models.Queries.Ncic;
using Melvato.Connector.DTO.Models.Queries.Records;
using Melvato.Connector.Exceptions;
using Serilog;
using Serilog.Extensions.Logging;
using Melvato.Client.Lib;
using Melvato.Client.Lib.Communication;
using Melvato.Client.Lib.Extensions;
using Melvato.Connector.Extensions;
using Melvato.Connector.Logging;
using Melvato.Crypto;
using Melvato.Crypto.MorseL;
using Melvato.Lib;
using Melvato.Lib.Helpers;
using Melvato.Lib.Patching;
using Melvato.Connector.DTO.InterfaceConfiguration;

namespace Melvato.Connector
{
    /// <summary>
    /// Defines the initial release of the Connector API.
    /// </summary>
    internal class InterfaceConnection<TRunContext> : IDisposable, IInterfaceConnection where TRunContext : class, IRunContext, new()
    {
        /// <summary>
        /// Appended to the hub URI as its integer value through the D format, and reported at
        /// registration as the ApiVersion property through ToString.
        /// </summary>
        private const InterfaceApiVersionV1 ClientVersion = InterfaceApiVersionV1.v1_0_0;

        /// <summary>
        /// Null until Connect and again after Disconnect. Every send and every handler reply goes
        /// through it, so SendData, Ping and RegisterAndNegotiateAgency throw when no connection
        /// exists.
        /// </summary>
        private MorseL.Client.IConnection _hubConnection;
        private readonly string _hubUri;
        private readonly ILogger _logger;
        private readonly InterfaceConfiguration _configuration;
        private readonly IInterfaceInternalDelegate _internalDelegate;
        /// <summary>
        /// Read both by CreateAndConnectToHub, to decide whether the gzip middleware is added, and
        /// by RegisterAndNegotiateAgency, to decide whether gzip is negotiated, so the two stay in
        /// step.
        /// </summary>
        private readonly bool _morselVersionSupportsMultipleMiddleware;

        /// <summary>
        /// Subscribed to each new connection's Closed event in CreateAndConnectToHub. Because +=
        /// takes the delegate value held at that moment, assigning a different handler later
        /// affects only connections created afterwards.
        /// </summary>
        public Action<Exception> Disconnected;

        /// <summary>
        /// The three IDs are set by RegisterAndNegotiateAgency from the registration reply and stay
        /// default(Guid) until then.
        /// </summary>
        public Guid CustomerId { get; private set; }
        public Guid CustomerAgencyId { get; private set; }
        public Guid CustomerInterfaceId { get; private set; }
        private InterfaceDelegate<TRunContext> InterfaceDelegate { get; }

        /// <summary>
        /// Both middleware objects live as long as this instance and are reused by every
        /// connection. CreateAndConnectToHub resets them, and RegisterAndNegotiateAgency fills in
        /// the key and gzip settings. A null SharedKey is the state before negotiation.
        /// </summary>
        private readonly EncryptionMiddleware _encryptionMiddleware = new EncryptionMiddleware(null);
        /// <summary>
        /// Starts at Fastest. After negotiation, when gzip is negotiable, the level is replaced
        /// with the configured GzipCompressionLevel.
        /// </summary>
        private readonly GzipMiddleware _gzipMiddleware = new GzipMiddleware(null, CompressionLevel.Fastest);

        /// <summary>
        /// This is only for use in integration testing of the Client Library
        /// </summary>
        internal IConnection TestHook_Connection
        {
            // Replaces the connection without running Connect, so no handlers are registered on it
            // and no negotiation takes place.
            set => _hubConnection = value;
        }

        public InterfaceConnection(InterfaceDelegate<TRunContext> interfaceDelegate,
            IInterfaceInternalDelegate internalDelegate, ILogger logger, InterfaceConfiguration configuration)
        {
            InterfaceDelegate = interfaceDelegate;
            _configuration = configuration;
            _internalDelegate = internalDelegate;
            // A base URI without a query string gets "?clientVersion=" appended. One that already
            // contains '?' gets "&clientVersion=", so any existing query parameters are kept.
            _hubUri =
                $"{configuration.MelvatoUriSsl}{(configuration.MelvatoUriSsl.Contains('?')?"&":"?")}clientVersion={ClientVersion:D}";
            _logger = logger;

            // Determine whether the MorseL version supports multiple API middleware.
            var morselReference = typeof(IInterfaceConnection)
                                        .Assembly.GetReferencedAssemblies()
                                        .Where(x => x.Name == "MorseL.Client")
                                        .FirstOrDefault();
            // The flag stays false if no MorseL.Client reference is found among the assemblies
            // referenced by the assembly that defines IInterfaceConnection.
            if (morselReference != null && 
                morselReference.Version.Major >= 2 && morselReference.Version.Minor >= 2 && morselReference.Version.Build >= 6)
            {
                _morselVersionSupportsMultipleMiddleware = true;
            }
        }

        /// <summary>
        /// Reports false when no connection exists instead of throwing.
        /// </summary>
        public bool IsConnected => _hubConnection?.IsConnected ?? false;

        /// <summary>
        /// Submit and confirm that Melvato processed the submitted data.
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <param name="methodName"></param>
        /// <param name="array"></param>
        /// <param name="additionalfields"></param>
        /// <returns></returns>
        public async Task<MelvatoResponse[]> SendData<TModel>(string methodName, TModel[] array, params object[] additionalfields)
        {
            // Sends an array to one hub method in one or more invocations and returns each
            // invocation's response in send order. Slices are sized by record count alone or, when
            // SupportMaxBatchByteSize is on, by an estimated byte size as well. Each slice goes
            // first in the argument list, followed by the additional fields unchanged, so every
            // batch carries the same extra arguments.
            var results = new List<MelvatoResponse>();

            var batchCount = 0;
            // Only an estimate for the progress log: 250 records with MaxRecordBatch 100 gives
            // Ceiling(2.5) = 3. The float division avoids integer truncation, which would give 2.
            // In byte-size mode the real number of batches can be larger than this.
            var batches = (int) Math.Ceiling(array.Length / (float)_configuration.MorseL.MaxRecordBatch);

            var startTime = DateTimeOffset.UtcNow;
            var serializationTime = TimeSpan.FromTicks(0);
            var overallPayloadSize = 0;
                
            // The loop runs only for non-empty arrays. i is not advanced in the for header but at
            // the bottom, by the size of the batch just sent.
            if (array.Any())
            {
                for (var i = 0; i < array.Length;)
                {
                    var objectArray = new object[additionalfields.Length + 1];
                    // The byte-size path serializes each model once to estimate its size, and that
                    // time is what serializationTime measures. The count-only path serializes
                    // nothing here.
                    if (_configuration.MorseL.SupportMaxBatchByteSize)
                    {
                        var models = new List<TModel>();
                        var totalSize = 0;
                        // Models are taken one by one until the estimated size reaches
                        // MaxRecordBatchByteSize, the array ends, or MaxRecordBatch models are
                        // collected. The size check comes before a model is added, so a batch can
                        // exceed the byte cap by its last model. With a cap of 10,000 and models
                        // estimated at 6,000 each, the first is added at 0, the second at 6,000,
                        // and the loop stops at 12,000.
                        while (totalSize < _configuration.MorseL.MaxRecordBatchByteSize &&
                               i + models.Count < array.Length && models.Count < _configuration.MorseL.MaxRecordBatch)
                        {
                            var model = array[i + models.Count];
                            
                            var serializationStartTime = DateTimeOffset.UtcNow;
                            // Only the time spent estimating sizes is added, so the final log can
                            // show it separately from the overall elapsed time.
                            totalSize += CalculateRoughJsonSize(model);
                            serializationTime += DateTimeOffset.UtcNow - serializationStartTime;
                            models.Add(array[i + models.Count]);
                        }

                        objectArray[0] = models.ToArray();
                        overallPayloadSize += totalSize;
                    }
                    else
                    {
                        // Count-only mode cuts fixed slices with Skip/Take. For example, 250
                        // records at 100 per batch gives slices of 100, 100 and 50.
                        objectArray[0] = array.Skip(i).Take(_configuration.MorseL.MaxRecordBatch).ToArray();
                    }
                    // The actual slice length, not MaxRecordBatch, advances i, so the last short
                    // slice ends the loop exactly at array.Length.
                    var modelCount = ((TModel[]) objectArray[0]).Length;
                    
                    batchCount++;
                    // Extra arguments fill positions 1..n in their original order. For example,
                    // additional fields [token] make each batch's arguments [slice, token].
                    for (var j = 1; j <= additionalfields.Length; j++)
                    {
                        objectArray[j] = additionalfields[j - 1];
                    }

                    // A new token source per batch gives every invocation its own
                    // TimeoutInMilliSeconds window, rather than one window for the whole array.
                    // Disposing it at the end of the block releases its timer.
                    using (var cts = new CancellationTokenSource(_configuration.MorseL.TimeoutInMilliSeconds))
                    {
                        // The progress line is logged only when the array holds more records than
                        // one batch by count, so single-batch sends stay quiet.
                        if (array.Length > _configuration.MorseL.MaxRecordBatch)
                        {
                            Log.Debug("Batched transmission; sending {Count} ({Page}/~{Total})", modelCount, batchCount,
                                batches);
                        }
                        
                        // Awaiting inside the loop sends batches strictly one after another. A
                        // failure or timeout on any batch throws out of SendData, and responses
                        // already collected are not returned.
                        results.Add(await _hubConnection.InvokeWrappedAsync(methodName, cts.Token, objectArray));
                    }
                    i += modelCount;
                }
            }
            else if (array is CaseV1[] mappedCases)
            {
                // An empty CaseV1 array is still sent once, so a case search with no hits still
                // delivers an empty list. An empty array of any other type sends nothing, and the
                // method returns an empty response array.
                var clientArguments = new object[additionalfields.Length + 1];

                clientArguments[0] = array;
                for (var i = 1; i <= additionalfields.Length; i++)
                {
                    clientArguments[i] = additionalfields[i - 1];
                }

                using (var cts = new CancellationTokenSource(_configuration.MorseL.TimeoutInMilliSeconds))
                {
                    results.Add(await _hubConnection.InvokeWrappedAsync(methodName, cts.Token, clientArguments));
                }
            }

            // The payload size is tracked only in byte-size mode, so only that branch logs it. For
            // example, 5,242,880 estimated bytes is shown as 5.0 MB after dividing by 1,048,576.
            if (_configuration.MorseL.SupportMaxBatchByteSize)
            {
                Log.Debug("SendData<{DocumentType}> for {Count} documents with approximate {SizeInBytes:n0} B ({SizeInMb:n1} MB) sent in {BatchCount} took {ElapsedTime} (including {SerializationTime})",
                    typeof(TModel).Name, array.Length, overallPayloadSize, ((float)overallPayloadSize) / 1048576, batchCount, 
                    DateTimeOffset.UtcNow - startTime, serializationTime);
            }
            else
            {
                Log.Debug("SendData<{DocumentType}> for {Count} documents sent in {BatchCount} took {ElapsedTime} (including {SerializationTime}", 
                    typeof(TModel).Name, array.Length, batchCount, DateTimeOffset.UtcNow - startTime, serializationTime);
            }

            return results.ToArray();
        }

        /// <summary>
        /// Uses a rough estimate of the doubling of the json length.
        /// 
        /// According to: https://devblogs.microsoft.com/premier-developer/understanding-memory-usage-in-net/
        /// - strings are 2 bytes per character plus an additional 20 bytes
        /// </summary>
        /// <param name="model"></param>
        /// <typeparam name="TModel"></typeparam>
        /// <returns></returns>
        private int CalculateRoughJsonSize<TModel>(TModel model)
        {
            // Serializes the model with Json.NET default settings and doubles the character count.
            // A 1,500 character JSON string counts as 3,000. The result is an estimate used only
            // for batch sizing and logging.
            return JsonConvert.SerializeObject(model).Length * 2;
        }

        public async Task<MelvatoResponse> SendData<TModel>(string methodName, TModel obj, params object[] additionalfields)
        {
            // Single-object variant. The object and the extra fields are packed into one argument
            // array and sent in a single invocation with its own timeout, with no batching or size
            // estimation.
            var objectArray = new object[additionalfields.Length + 1];
            objectArray[0] = obj;

            for (var i = 1; i <= additionalfields.Length; i++)
            {
                objectArray[i] = additionalfields[i - 1];
            }

            using (var cts = new CancellationTokenSource(_configuration.MorseL.TimeoutInMilliSeconds))
            {
                return await _hubConnection.InvokeWrappedAsync(methodName, cts.Token, objectArray);
            }
        }

        /// <summary>
        /// Submit and retrieve result from Melvato
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <typeparam name="TReturn"></typeparam>
        /// <param name="methodName"></param>
        /// <param name="obj"></param>
        /// <param name="additionalfields"></param>
        /// <returns></returns>
        public async Task<TReturn> SendData<TModel, TReturn>(string methodName, TModel obj, params object[] additionalfields)
        {
            // Same packing as the single-object overload, but the hub's reply is deserialized as
            // TReturn instead of being returned as a MelvatoResponse.
            var objectArray = new object[additionalfields.Length + 1];
            objectArray[0] = obj;

            for (var i = 1; i <= additionalfields.Length; i++)
            {
                objectArray[i] = additionalfields[i - 1];
            }

            using (var cts = new CancellationTokenSource(_configuration.MorseL.TimeoutInMilliSeconds))
            {
                return await _hubConnection.InvokeWrappedAsync<TReturn>(methodName, cts.Token, objectArray);
            }
        }

        /// <summary>
        /// Establish the MorseL connection with Melvato, and hook it's events
        /// </summary>
        /// <returns></returns>
        public async Task Connect()
        {
            // Drops any old connection, opens a new one with fresh middleware state, registers
            // every server-to-client handler, then registers the interface and negotiates
            // security. A failure in opening or negotiating throws to the caller.
            _logger.Information("Trying to connect to Melvato.");
            // A second Connect first disposes the existing connection, so this path keeps at most
            // one open connection per instance.
            if (_hubConnection != null)
            {
                _logger.Warning("Attempting to connect even though a connection already exists. Disconnecting existing connection...");
                await Disconnect();
            }

            // CreateAndConnectToHub also resets the middleware, so the new connection starts with
            // no shared key and gzip off until RegisterAndNegotiateAgency sets them.
            _hubConnection = await CreateAndConnectToHub(_hubUri, _logger);
            _logger.Debug("Hubs Created");

            /**
             * Melvato Connector Server Hooks
             */
            _hubConnection.OnWrapped<string, string, Guid?, string, Guid?, string, CryptoObject<string>>("Authenticate", async (username, password, guid, domain, deviceId, deviceName, encryptedPassword) =>
            {
                // Each handler only forwards its arguments to the matching private method. The
                // generic type arguments give the order and types in which the server's call
                // arguments are read.
                await HandleAuthenticateAsync(username, password, guid, domain, deviceId, deviceName,
                    encryptedPassword);
            });

            _hubConnection.OnWrapped<DeAuthenticationRequestV1, RequestTokenV1>("DeAuthenticateUserResponse", async (request, requestToken) =>
            {
                await HandleDeAuthenticateUserResponseAsync(request, requestToken);
            });

            _hubConnection.OnWrapped<UserAssignmentRequestV1, RequestTokenV1>("UserAssignToEmergencyResource", async (request, requestToken) =>
            {
                await HandleUserAssignToEmergencyResourceAsync(request, requestToken);
            });

            _hubConnection.OnWrapped<MediaProcessRequestV1[]>("ProcessMediaUpload", async (request) =>
            {
                await HandleProcessMediaUploadAsync(request);
            });

            _hubConnection.OnWrapped<ProcessDeviceLocationRequestV1>("ProcessDeviceLocation", async (request) =>
            {
                await HandleProcessDeviceLocationAsync(request);
            });

            _hubConnection.OnWrapped<CaseSearchFilterV1, string>("CaseSearch", async (filter, connectionId) =>
            {
                await HandleCaseSearchAsync(filter, connectionId);
            });

            // The first Guid? argument that arrives with PurgeDocuments is discarded; only the
            // requested delay is used.
            _hubConnection.OnWrapped<Guid?, int?>("PurgeDocuments", async (_, requestedDelayInMilliseconds) =>
            {
                await HandlePurgeDocumentsAsync(requestedDelayInMilliseconds);
            });

            _hubConnection.OnWrapped<string>("AuthenticationFailure", async message =>
            {
                await HandleAuthenticationFailureAsync(message);
            });

            _hubConnection.OnWrapped<RequestTokenV1, ExecuteCommandRequestV1>("ExecuteCommand", async (requestToken, commandRequest) =>
            {
                await HandleExecuteCommandAsync(requestToken, commandRequest);
            });

            _hubConnection.OnWrapped<RequestTokenV1, QueryRequestV1>("ExecuteQuery", async (requestToken, queryRequest) =>
            {
                await HandleExecuteQueryAsync(requestToken, queryRequest);
            });

            _logger.Debug("Now listening for events on hubs");

            // This Closed handler only logs. Any reaction to a closed connection is left to the
            // Disconnected delegate that CreateAndConnectToHub subscribes.
            _hubConnection.Closed += ex =>
            {
                _logger.Warning(ex, "Hub Connection's Closed event fired with {Exception}", ex);
                if (ex != null)
                {
                    _logger.Error(ex, "An exception occurred that resulted in the connection to the host closing.");
                }
            };

            _hubConnection.OnWrapped<string>("TerminateConnection", async message => { await OnTerminationRequested(message); });
            _hubConnection.OnWrapped<IReadOnlyDictionary<CustomerInterfaceConfigurationKeyV1, string>>("OnInterfaceConfiguration", async configurations => { await OnInterfaceConfiguration(configurations); });

            // Registration and negotiation run after all handlers are attached. If they throw, the
            // exception leaves Connect and _hubConnection still refers to the newly opened
            // connection.
            await RegisterAndNegotiateAgency();

            _logger.Information("Connector now registered with Melvato using connectionId: {ConnectionId}.", _hubConnection.ConnectionId);
        }

        /// <summary>
        /// handle melvato's authenticate request
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="guid"></param>
        /// <param name="domain"></param>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        private async Task HandleAuthenticateAsync(string username, string password, Guid? guid, string domain,
            Guid? deviceId, string deviceName, CryptoObject<string> encryptedPassword)
        {
            // Only domain, username and device are logged; neither password argument is.
            _logger.Information(
                "{Function} request received for {Domain}/{Username} as {DeviceId}/{DeviceName}",
                "Authenticate", domain ?? "", username, deviceId, deviceName);

            AuthenticationResponseV1 response;
            
            try
            {
                // A missing username, request guid or device id, or having neither a plain nor an
                // encrypted password, raises an exception. The general catch below turns it into
                // an InvalidLoginAttempt reply carrying the exception's message.
                if (username == null || !guid.HasValue || !deviceId.HasValue)
                {
                    throw new Exception("Unexpected message from Melvato server.");
                }

                if (string.IsNullOrWhiteSpace(password) && encryptedPassword == null)
                {
                    throw new Exception("Unexpected message from Melvato server.");
                }

                // An encrypted password takes precedence over the plain one and is decrypted with
                // the agency's Melvato certificate.
                if (encryptedPassword != null)
                {
                    password = await encryptedPassword.GetObjectAsync(_configuration.MelvatoCertificate.Certificate);
                }
                
                // deviceId.Value cannot throw here because the check above already rejected a null
                // device id.
                response = await InterfaceDelegate.AuthenticateUserAsync(new AuthenticationRequestV1
                {
                    Password = password,
                    Username = username,
                    Domain = domain,
                    DeviceId = deviceId.Value,
                    DeviceName = deviceName
                });
                
                // A null result from the delegate goes through ArgumentNullException, so the
                // dedicated catch sends a fixed message instead of the exception text.
                if (response == null)
                {
                    throw new ArgumentNullException(nameof(AuthenticationResponseV1),
                        "A null value result for data type AuthenticationResponseV1 is not valid for AuthenticateUserAsync.");
                }

                _logger.Information("InterfaceDelegate returned with {AuthenticationResult}",
                    response.AuthenticationResult.ToString());
            }
            catch (ArgumentNullException ex)
            {
                _logger.Error(ex.ToString());
                response = AuthenticationResponseV1.Error(@"Unexpected response from agency connector.", AuthenticationResultTypeV1.InvalidLoginAttempt);
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Unknown exception occurred calling {Function}",
                    nameof(InterfaceDelegate.AuthenticateUserAsync));
                // Any other failure sends its own Message text back to the server, including a
                // failure while decrypting the encrypted password.
                response = AuthenticationResponseV1.Error(ex.Message, AuthenticationResultTypeV1.InvalidLoginAttempt);
            }

            try
            {
                // A reply is attempted on both success and error, with the request guid as the
                // second argument. A send failure is only logged.
                await SendData("AuthenticateWithAgencyResponse", response, guid);
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Unknown exception occurred calling Melvato {Function}",
                    "AuthenticateWithAgencyResponse");
            }
        }

        /// <summary>
        /// handle melvato's request to de-auth a user
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        private async Task HandleDeAuthenticateUserResponseAsync(DeAuthenticationRequestV1 request,
            RequestTokenV1 requestToken)
        {
            _logger.Verbose("{Function} request received for {UserExternalId} as {DeviceId}",
                "DeAuthenticateUserResponse", request.UserExternalId, request.DeviceId);

            //handle the user de-auth
            try
            {
                // An empty UserExternalId or a missing token is rejected before the delegate runs.
                // The token is checked for presence only and is not passed to the delegate.
                if (string.IsNullOrEmpty(request.UserExternalId) || requestToken == null)
                {
                    throw new Exception("Unexpected message from Melvato server.");
                }

                // No response goes back to Melvato for a de-authentication; failures are only
                // logged.
                await InterfaceDelegate.DeAuthenticateUserAsync(request);
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Unknown exception occurred calling {Function}",
                    nameof(InterfaceDelegate.DeAuthenticateUserAsync));
            }
        }

        /// <summary>
        /// handle melvato's request to assign a user to an ER
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        private async Task HandleUserAssignToEmergencyResourceAsync(UserAssignmentRequestV1 request,
            RequestTokenV1 requestToken)
        {
            _logger.Verbose("{Function} request received for {UserExternalId} as {DeviceId}",
                "UserAssignToEmergencyResource", request.UserExternalId, request.DeviceId);

            UserAssignmentResponseV1 response;

            //handle the user assignment
            try
            {
                // Same validation as de-authentication, but here a rejection becomes an error
                // reply carrying the exception's message.
                if (string.IsNullOrEmpty(request.UserExternalId) || requestToken == null)
                {
                    throw new Exception("Unexpected message from Melvato server.");
                }

                // A null delegate result goes to the ArgumentNullException catch, which sends a
                // fixed message rather than the exception text.
                response = await InterfaceDelegate.UserAssignToEmergencyResourceAsync(request);
                
                if (response == null)
                {
                    throw new ArgumentNullException(nameof(UserAssignmentResponseV1),
                        $"A null value result for data type {nameof(UserAssignmentResponseV1)} is not valid for {nameof(InterfaceDelegate.UserAssignToEmergencyResourceAsync)}.");
                }
            }
            catch (ArgumentNullException ex)
            {
                _logger.Error(ex.ToString());
                response = UserAssignmentResponseV1.Error(@"Unexpected response from agency connector.");
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Unknown exception occurred calling {Function}",
                    nameof(InterfaceDelegate.UserAssignToEmergencyResourceAsync));
                response = UserAssignmentResponseV1.Error(ex.Message);
            }

            try
            {
                // The reply is tagged with the original request token. If sending fails, the error
                // is only logged and nothing is retried.
                await SendData("UserAssignToEmergencyResourceResponse", response, requestToken);
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Unknown exception occurred calling Melvato {Function}",
                    "UserAssignToEmergencyResourceResponse");
            }
        }

        /// <summary>
        /// Handle Melvato request to process uploaded media.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        private async Task HandleProcessMediaUploadAsync(MediaProcessRequestV1[] request)
        {
            _logger.Verbose("{Function} request received with {Count} media to be processed",
                "ProcessMediaUpload", request?.Length ?? 0);

            // A null array is logged and dropped without any acknowledgement, since there are no
            // media ids to acknowledge.
            if (request == null)
            {
                _logger.Error("Received null request count!");
                return;
            }
            
            try
            {
                using (var cts = new CancellationTokenSource(_configuration.MorseL.TimeoutInMilliSeconds))
                {
                    // The acknowledgement lists every MediaId in the request and is sent before
                    // any processing. If it fails or times out, the method returns and the
                    // delegate never sees the request.
                    await _hubConnection.InvokeWrappedAsync("AcknowledgeMediaRequest", cts.Token,
                        request.Select(r => r.MediaId));
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Unknown exception occurred calling Melvato {Function}",
                    "AcknowledgeMediaRequest");
                return;
            }
            
            try
            {
                // The delegate receives this class's DownloadMediaFileAsync and
                // ConfirmMediaProcessedAsync as callbacks. Downloading, verifying, decrypting and
                // confirming each media item therefore happen whenever, and as often as, the
                // delegate calls them.
                await InterfaceDelegate.ProcessMediaUploadNotificationsAsync(request, DownloadMediaFileAsync, ConfirmMediaProcessedAsync);
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Unknown exception occurred calling {Function}",
                    nameof(InterfaceDelegate.ProcessMediaUploadNotificationsAsync));
            }
        }

        private async Task HandleProcessDeviceLocationAsync(ProcessDeviceLocationRequestV1 request)
        {
            // The request is read with ?. because the null check comes after this log line.
            _logger.Verbose("{Function} request received as {UserExternalId}/{DeviceId}",
                "ProcessDeviceLocation", request?.UserExternalId, request?.DeviceId);

            if (request == null)
            {
                _logger.Error("DeviceLocation cannot be null");
                return;
            }

            try
            {
                // The completion line is logged only if the delegate returns normally. Nothing is
                // sent back to the server in either case.
                await InterfaceDelegate.ProcessDeviceLocationAsync(request);
                _logger.Information("{Function} request completed as {UserExternalId}/{DeviceId}",
                    "ProcessDeviceLocation", request.UserExternalId, request.DeviceId);
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Unknown exception occurred calling {Function}",
                    nameof(InterfaceDelegate.ProcessDeviceLocationAsync));
            }
        }

        /// <summary>
        /// Handle Melvato request to execute a case search query against the interface.
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="connectionId"></param>
        /// <returns></returns>
        private async Task HandleCaseSearchAsync(CaseSearchFilterV1 filter, string connectionId)
        {
            // A case search ends with a CaseSearchResponse carrying the same connectionId and
            // holding either the cases found or an empty list.
            _logger.Verbose("{Function} request received for {ConnectionId} as {UserExternalId}/{DeviceId}",
                "CaseSearch", connectionId, filter?.UserExternalId, filter?.DeviceId);

            var mappedCases = new List<CaseV1>();

            try
            {
                _logger.Debug("{Function} has been called with {@Filter}, {ConnectionId}", "CaseSearch", filter,
                    connectionId);
                if (filter == null)
                {
                    await SendData("CaseSearchResponse", Array.Empty<CaseV1>(), connectionId);
                    throw new Exception("Filter cannot be null.");
                }

                // The search goes through the internal delegate, not InterfaceDelegate. Its result
                // is copied into mappedCases only after the null check, so a null result leaves
                // the list empty.
                var result = await _internalDelegate.RequestCaseSearchAsync(filter);

                if (result == null)
                {
                    throw new ArgumentNullException(nameof(CaseV1),
                        $"A null value result for data type {nameof(CaseV1)} is not valid for CaseSearchAsync.");
                }

                mappedCases.AddRange(result);

                _logger.Debug("CaseSearchAsync found {Count} results", mappedCases.Count);
            }
            catch (Exception ex)
            {
                // On any failure mappedCases holds no results, so Melvato still receives an empty
                // case list below.
                _logger.Error(ex, "Unknown exception occurred calling {Function}", "CaseSearchAsync");
            }

            try
            {
                // A send failure is only logged and not retried.
                await SendData("CaseSearchResponse", mappedCases.ToArray(), connectionId);
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Unknown exception occurred calling Melvato {Function}", "CaseSearchResponse");
            }
        }

        /// <summary>
        /// Allow the agency to perform any necessary maintenance on their on-premise target database
        /// if required.
        /// </summary>
        /// <returns></returns>
        private async Task HandlePurgeDocumentsAsync(int? requestedDelayInMilliseconds)
        {
            // requestedDelayInMilliseconds may be null and is passed unchanged to the restart
            // request.
            _logger.Verbose("{Function} request received", "PurgeDocuments");
            try
            {
                await InterfaceDelegate.PurgeDocuments();
                // The run loop is restarted only after the purge succeeds, and with the delay
                // Melvato requested. If the purge throws, no restart happens.
                await _internalDelegate.OnRestartRunLoopRequested("Initiating interface termination after purge request", requestedDelayInMilliseconds);
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Unknown exception occurred calling {Function}", "PurgeDocuments");
            }
        }

        /// <summary>
        /// Handle Melvato indicating that the interface failed to authenticate
        /// </summary>
        /// <returns></returns>
        private Task HandleAuthenticationFailureAsync(string message)
        {
            // Only logs the server's message at error level. The connection is left as it is and
            // nothing is sent back.
            _logger.Error("{Function} request received with {Message}", "AuthenticationFailure", message);
            return Task.CompletedTask;
        }

        /// <summary>
        /// handle melvato's execute command request
        /// </summary>
        /// <param name="commandRequest"></param>
        /// <returns></returns>
        private async Task HandleExecuteCommandAsync(RequestTokenV1 requestToken, ExecuteCommandRequestV1 commandRequest)
        {
            // Any failure here is reported with a fixed UnknownError response, so the delegate's
            // exception text never reaches the server.
            _logger.Verbose("{Function} request received for {UserExternalId}/{DeviceId}",
                "ExecuteCommand", commandRequest.UserExternalId, commandRequest.DeviceId);

            ExecuteCommandResponseV1 response;
            
            //handle the command
            try
            {
                _logger.Debug("{Function} has been called for {TransitionId} and {@TransitionFieldCount}.",
                    "ExecuteCommand", commandRequest.TransitionExternalId, commandRequest.FieldResponses?.Count() ?? 0);
                
                // The original field responses are captured before the delegate runs and attached
                // to the response. The response therefore carries what Melvato sent, even if the
                // delegate replaces the request's FieldResponses.
                var originalFieldResponses = commandRequest.FieldResponses;

                //call the interface delegate
                response = await InterfaceDelegate.ExecuteCommandAsync(commandRequest);

                if (response == null)
                {
                    throw new ArgumentNullException(nameof(CaseV1),
                        $"A null value result for data type {nameof(CaseV1)} is not valid for CaseSearchAsync.");
                }

                response.OriginalTransitionFieldResponses = originalFieldResponses;

                // Only the response type and the failure message are logged, not the returned
                // data.
                _logger.Debug("{Function}: Records returned {Response}", "ExecuteCommand",
                    new {response.ResponseType, response.FailureMessage });
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Unknown exception occurred calling {Function}", nameof(InterfaceDelegate.ExecuteCommandAsync));
                response = new ExecuteCommandResponseV1
                {
                    FailureMessage = "Unexpected response from agency connector.",
                    ResponseType = ExecuteCommandResponseTypeV1.UnknownError
                };
            }

            try
            {
                // The request token goes first and the response second in the argument list. A
                // false IsSuccess from the server is logged but not retried.
                var result = await SendData("ExecuteCommandResponse", requestToken, response);
                if (!result.IsSuccess)
                {
                    _logger.Error("{Function}: Received falsey result from Melvato!", "ExecuteCommand");
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Unknown exception occurred calling Melvato {Function}",
                    "ExecuteCommandResponse");
            }
        }

        /// <summary>
        /// Handle Melvato's operation to execute a query.
        /// </summary>
        /// <param name="requestToken"></param>
        /// <param name="queryRequest"></param>
        /// <returns></returns>
        internal async Task HandleExecuteQueryAsync(RequestTokenV1 requestToken, QueryRequestV1 queryRequest)
        {
            // Dispatches the query by category and returns without waiting for it to finish.
            // Results and failures are sent back as ExecuteQueryResponse calls from the started
            // task.
            _logger.Verbose("{Function} request received for {UserExternalId}/{DeviceId}",
                "ExecuteQuery", queryRequest.UserExternalId, queryRequest.DeviceId);

            try
            {
                _logger.Debug("{Function} has been called for {QuerySpecificationId}}.", "ExecuteCommand", queryRequest.SpecificationExternalId);
                
                Task task;
                // The wrapper for the delegate is built once and shared by whichever branch runs.
                var request = new ExecuteQueryRequest(queryRequest);
                switch (queryRequest.Category)
                {
                    // Each category runs only when its interface feature is enabled. Otherwise the
                    // default case throws, and the catch below reports the failure to Melvato.
                    case QueryCategoryV1.NCIC when _configuration.IsInterfaceFeatureEnabled(InterfaceFeatureV1.AdditionalSubjectToNcicSummaryQueries) || _configuration.IsInterfaceFeatureEnabled(InterfaceFeatureV1.AdditionalIndividualToNcicSummaryQueries):
                        task = ExecuteRawNcicQueryAsync(queryRequest, requestToken, request);
                        break;
                    case QueryCategoryV1.Record when _configuration.IsInterfaceFeatureEnabled(InterfaceFeatureV1.RecordSearchingSubjectQueries):
                        task = ExecuteRecordQueryAsync(queryRequest, requestToken, request);
                        break;
                    default:
                        throw new InvalidQueryResponseTypeException(queryRequest);
                }

                // The query task is not awaited, so the hub handler returns at once. The
                // continuation runs only if the task faults or is cancelled, and reports
                // x.Exception to the server; that value is an AggregateException, or null on
                // cancellation. A task that completes normally has already sent its own response.
                _ = task.ContinueWith(x => HandleQueryExceptionAsync(queryRequest, requestToken, x.Exception),
                    TaskContinuationOptions.NotOnRanToCompletion);
            }
            catch (Exception ex)
            {
                // Exceptions raised before a task starts are reported immediately and awaited.
                // This includes the default case for a disabled or unsupported category.
                await HandleQueryExceptionAsync(queryRequest, requestToken, ex);
            }
        }

        private async Task EncryptAndSendQueryPayloadAsync<TPayload>(QueryRequestV1 request, RequestTokenV1 token,
            QueryResponseStatusV1 status, TPayload payload, QueryResponseTypeV1 responseType)
        {
            // Encrypts one payload for the requesting user and sends it as an ExecuteQueryResponse
            // carrying the request id, the response type and the given status.
            _logger.Debug("{Function}: Asynchronous response {Status} received for {RequestId} and {HasPayload}",
                "ExecuteQuery", status, request.RequestId, payload != null);

            CryptoObject encryptedPayload = null;
            try
            {
                // The payload is encrypted to the requesting user's certificate, not to the
                // agency's or Melvato's.
                using (var targetCertificate = new X509Certificate2(request.UserPublicKey))
                {
                    // The certificate is built from the raw UserPublicKey bytes and disposed right
                    // after encryption. A malformed key throws here and is wrapped by the catch
                    // below.
                    encryptedPayload = await CryptoObject.EncryptObjectAsync(payload, targetCertificate);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Failed to encrypt query payload for request {RequestId}", request.RequestId);
                // Failures are wrapped in an AggregateException and rethrown, so the caller routes
                // them to HandleQueryExceptionAsync and Melvato receives a failure status.
                throw new AggregateException($"Failed to encrypt query payload for request {request.RequestId}", ex);
            }

            try
            {
                // The token is the first argument and the QueryResponseV1 the second, the same
                // order HandleQueryExceptionAsync uses for failure replies.
                await SendData("ExecuteQueryResponse", token,
                    new QueryResponseV1
                    {
                        QueryRequestId = request.RequestId,
                        ResponseType = responseType,
                        Status = status,
                        Payload = encryptedPayload
                    });
            }
            catch (Exception ex)
            {
                _logger.Error(ex,
                    "Failed to communicate query response for {RequestId} to Melvato... Not sure what to do?",
                    request.RequestId);
                // Rethrowing makes a failed send look like a failed query, both to an NCIC
                // progress callback and to the record query task, so either one then tries to send
                // a failure status.
                throw new AggregateException(
                    $"Failed to communicate query response for {request.RequestId} to Melvato... Not sure what to do?",
                    ex);
            }
        }

        private async Task ExecuteRawNcicQueryAsync(QueryRequestV1 request, RequestTokenV1 token,
            ExecuteQueryRequest executeRequest)
        {
            // The progress callback captures isFinished and shares it across all its invocations.
            // It becomes true once a status marks the query finished, and any progress after that
            // is dropped.
            var isFinished = false;
            var responseDelegate = new NcicQueryProgress(async (status, payload) =>
            {
                try
                {
                    // A callback arriving after the finishing status is ignored, so later progress
                    // reports are not sent.
                    if (isFinished)
                    {
                        _logger.Warning(
                            "Received NCIC query response for {RequestId} after response has been marked as finished.",
                            request.RequestId);
                        return;
                    }

                    // The flag is set before the send, so even if sending the finishing payload
                    // fails, later callbacks are still dropped.
                    isFinished = status.IsFinished;
                    await EncryptAndSendQueryPayloadAsync(request, token, status, payload,
                        QueryResponseTypeV1.JalmerenNcicSubjectSummary);
                }
                catch (Exception ex)
                {
                    // A failed send inside the callback becomes a failure reply here and is not
                    // thrown back to the delegate that reported progress.
                    await HandleQueryExceptionAsync(request, token, ex);
                }
            });

            try
            {
                // The delegate drives the query and may invoke responseDelegate any number of
                // times. Only exceptions thrown by this call itself are handled here.
                await InterfaceDelegate.ExecuteRawNcicQueryAsync(executeRequest, responseDelegate);
            }
            catch (Exception ex)
            {
                await HandleQueryExceptionAsync(request, token, ex);
            }
        }

        /// <summary>
        /// Executes a query from Melvato against the agency-specific data.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        private async Task ExecuteRecordQueryAsync(QueryRequestV1 request, RequestTokenV1 token,
            ExecuteQueryRequest executeRequest)
        {
            // Runs one record query chosen by SubCategory and sends a single finished response.
            QueryResponseStatusV1 status;
            // dynamic lets each branch store its own response type. The is checks below still test
            // the runtime type.
            dynamic result = null;
            var responseType = default(QueryResponseTypeV1);
            try
            {
                switch (request.SubCategory)
                {
                    case QuerySubCategoryV1.RecordPersonSummary:
                        result = await InterfaceDelegate.ExecutePersonSummaryQueryAsync(executeRequest);
                        if (result is PersonSummaryQueryResponseV1 personSummary)
                        {
                            // Summary results are capped at the first 50, and summaries with null
                            // Results stay null. Take is lazy, so the cap applies when the
                            // sequence is later enumerated.
                            personSummary.Results = personSummary.Results?.Take(50);
                        }

                        responseType = QueryResponseTypeV1.RecordPersonSummaryQueryResponseV1;
                        break;
                    case QuerySubCategoryV1.RecordPersonDetail:
                        result = await InterfaceDelegate.ExecutePersonDetailQueryAsync(executeRequest);
                        responseType = QueryResponseTypeV1.RecordPersonDetailQueryResponseV1;
                        break;
                    case QuerySubCategoryV1.RecordOrganizationSummary:
                        result = await InterfaceDelegate.ExecuteOrganizationSummaryQueryAsync(executeRequest);
                        if (result is OrganizationSummaryQueryResponseV1 organizationSummary)
                        {
                            organizationSummary.Results = organizationSummary.Results?.Take(50);
                        }

                        responseType = QueryResponseTypeV1.RecordOrganizationSummaryQueryResponseV1;
                        break;
                    case QuerySubCategoryV1.RecordOrganizationDetail:
                        result = await InterfaceDelegate.ExecuteOrganizationDetailQueryAsync(executeRequest);
                        responseType = QueryResponseTypeV1.RecordOrganizationDetailQueryResponseV1;
                        break;
                    case QuerySubCategoryV1.RecordVehicleSummary:
                        result = await InterfaceDelegate.ExecuteVehicleSummaryQueryAsync(executeRequest);
                        if (result is VehicleSummaryQueryResponseV1 vehicleSummary)
                        {
                            vehicleSummary.Results = vehicleSummary.Results?.Take(50);
                        }

                        responseType = QueryResponseTypeV1.RecordVehicleSummaryQueryResponseV1;
                        break;
                    case QuerySubCategoryV1.RecordVehicleDetail:
                        result = await InterfaceDelegate.ExecuteVehicleDetailQueryAsync(executeRequest);
                        responseType = QueryResponseTypeV1.RecordVehicleDetailQueryResponseV1;
                        break;
                    case QuerySubCategoryV1.RecordAddressSummary:
                        result = await InterfaceDelegate.ExecuteAddressSummaryQueryAsync(executeRequest);
                        if (result is AddressSummaryQueryResponseV1 addressSummary)
                        {
                            addressSummary.Results = addressSummary.Results?.Take(50);
                        }

                        responseType = QueryResponseTypeV1.RecordAddressSummaryQueryResponseV1;
                        break;
                    case QuerySubCategoryV1.RecordAddressDetail:
                        result = await InterfaceDelegate.ExecuteAddressDetailQueryAsync(executeRequest);
                        responseType = QueryResponseTypeV1.RecordAddressDetailQueryResponseV1;
                        break;
                    default:
                        // An unsupported sub category only logs. result stays null and
                        // responseType keeps its default, and the code after the switch sends them
                        // as the final response.
                        _logger.Warning(
                            "Received unsupported query sub category {Category}/{SubCategory} for {RequestId}",
                            request.Category, request.SubCategory, request.RequestId);
                        break;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Error running record searching query.");
                // Rethrowing faults the task, which the continuation in HandleExecuteQueryAsync
                // reports to Melvato.
                throw;
            }
            
            // A null result only produces a warning and is still sent as the payload of a finished
            // response.
            if (result == null)
            {
                _logger.Warning("Received null record query response for {RequestId}.", request.RequestId);
            }
            
            // Result = true marks success. The failure path in HandleQueryExceptionAsync sends
            // Result = false with Error text instead.
            status = new QueryResponseStatusV1
            {
                IsFinished = true,
                Result = true
            };

            // Errors from here escape to the task that HandleExecuteQueryAsync started, and its
            // continuation sends the failure reply.
            await EncryptAndSendQueryPayloadAsync(request, token, status, result, responseType);
        }

        private async Task HandleQueryExceptionAsync(QueryRequestV1 request, RequestTokenV1 token, Exception exception)
        {
            // Sends a finished, failed status with the response type the request asked for, since
            // no payload was produced. The error text is the exception's Message, or null when no
            // exception is given.
            _logger.Error(exception, "Unknown exception occurred during {Function}", nameof(HandleExecuteQueryAsync));
            try
            {
                await SendData("ExecuteQueryResponse", token, new QueryResponseV1
                {
                    QueryRequestId = request.RequestId,
                    ResponseType = request.RequestedResponseType,
                    Status = new QueryResponseStatusV1
                    {
                        Error = exception?.Message,
                        IsFinished = true,
                        Result = false
                    }
                });
            }
            catch (Exception innerEx)
            {
                // If the failure reply also cannot be sent, the error is logged and swallowed, so
                // a failed send does not throw out of this method.
                _logger.Error(innerEx,
                    "Failed to communicate query failure response for {RequestId} to Melvato... :S", request.RequestId);
            }
        }

        internal async Task OnTerminationRequested(string message)
        {
            // The internal delegate is told first and the connection is closed afterwards, so the
            // delegate runs while the connection is still open.
            await _internalDelegate.OnTerminationRequested(message);
            await Disconnect();
        }
        
        internal async Task OnInterfaceConfiguration(IReadOnlyDictionary<CustomerInterfaceConfigurationKeyV1, string> configurations)
        {
            // Serves both the server's OnInterfaceConfiguration push and the configurations
            // returned at registration.
            await _internalDelegate.OnInterfaceConfiguration(configurations);
        }

        /// <summary>
        /// send a heart beat ping
        /// </summary>
        /// <returns></returns>
        public async Task Ping()
        {
            // A heartbeat invocation with no arguments. A timeout or transport error throws to the
            // caller, while a non-success reply is only logged at debug level.
            _logger.Debug("Pinging Melvato");

            MelvatoResponse response;
            using (var cts = new CancellationTokenSource(_configuration.MorseL.TimeoutInMilliSeconds))
            {
                response = await _hubConnection.InvokeWrappedAsync("Ping", cts.Token, null);
            }

            if (!response.IsSuccess)
            {
                _logger.Debug(
                    "Ping to Melvato resulted in a non-successful response - potentially indicated an issue with grain timeouts");
            }
        }

        /// <summary>
        /// Register agency
        /// </summary>
        /// <returns></returns>
        private async Task RegisterAndNegotiateAgency()
        {
            // The feature set sent at registration. Three defaults are always present, and
            // configured features are added on top, minus any the customer disabled. The disabled
            // list filters only the added features, so a default feature stays enabled even when
            // it appears in that list.
            var defaultFeatures = new HashSet<InterfaceFeatureV1>
            {
                InterfaceFeatureV1.Identities,
                InterfaceFeatureV1.PersonSummaryQueries,
                InterfaceFeatureV1.PersonDetailQueries,
            };
            // A null or empty SupportedInterfaceFeatures list leaves just the three defaults.
            if (_configuration.SupportedInterfaceFeatures != null && _configuration.SupportedInterfaceFeatures.Any())
            {
                // Identities and PersonSummaryQueries are already in the default set. The HashSet
                // would ignore duplicates in any case.
                IEnumerable<InterfaceFeatureV1> featuresToEnable =
                    _configuration.SupportedInterfaceFeatures
                        .Where(p => p != InterfaceFeatureV1.Identities && p != InterfaceFeatureV1.PersonSummaryQueries)
                        .ToList();

                if (_configuration.CustomerDisabledInterfaceFeatures != null && _configuration.CustomerDisabledInterfaceFeatures.Any())
                {
                    featuresToEnable = featuresToEnable
                        .Except(_configuration.CustomerDisabledInterfaceFeatures)
                        .ToList();
                }
                foreach (var feature in featuresToEnable)
                {
                    defaultFeatures.Add(feature);
                }
            }

            string abstractionVersion = null;
            try
            {
                // Reads the version of the assembly that defines IInterface<TRunContext>. A
                // failure is logged and the property is then reported as Unknown.
                abstractionVersion = typeof(IInterface<TRunContext>).GetTypeInfo().Assembly.GetName().Version.ToString();
            }
            catch (Exception ex)
            {
                _logger.Warning(ex, "Unable to determine connector abstraction version");
            }

            IPAddress localAddress = null;
            try
            {
                // A lookup failure is logged as a warning and the address is reported as Unknown,
                // so it does not stop the connect.
                localAddress = NetworkUtilities.GetLocalIPv4AddressRequiresInternet();
            }
            catch (Exception ex)
            {
                _logger.Warning(ex, "Unable to determine local IP address");
            }

            // Each property value has a fallback of "Unknown", so the dictionary holds no null
            // values.
            var properties = new Dictionary<InterfacePropertyV1, string>
            {
                {
                    InterfacePropertyV1.ConnectorAbstractionVersion,
                    abstractionVersion ?? "Unknown"
                },
                {
                    InterfacePropertyV1.OperatingSystem, RuntimeInformation.OSDescription ?? "Unknown"
                },
                {
                    InterfacePropertyV1.FrameworkDescription,
                    RuntimeInformation.FrameworkDescription ?? "Unknown"
                },
                {
                    InterfacePropertyV1.LocalIpAddress,
                    localAddress?.ToString() ?? "Unknown"
                },
                {
                    InterfacePropertyV1.ConnectorVersion,
                    _configuration.ConnectorImplementationVersion ?? "Unknown"
                },
                {
                    InterfacePropertyV1.ConnectorConfigurationVersion,
                    _configuration.Version ?? "Unknown"
                },
                {
                    InterfacePropertyV1.ApiVersion,
                    ClientVersion.ToString()
                },
            };
            
            _logger.Debug("RegisterAgency called");
            
            RegisterAgencyResponseV1 registerAgencyResponse;
            using (var cts = new CancellationTokenSource(_configuration.MorseL.TimeoutInMilliSeconds))
            {
                // If the network-safe copy cannot be serialized, null is sent as the configuration
                // argument and registration continues.
                var serializedConfiguration = default(string);
                try
                {
                    serializedConfiguration = JsonConvert.SerializeObject(InterfaceConfiguration.GetNetworkSafeCopy(_configuration));
                } catch (Exception e)
                {
                    _logger.Warning(e, "Unable to process and serialize interface configuration to send to Melvato");
                }
                // The arguments are, in order: the configuration version, Guid.Empty, the feature
                // and property registration, and the serialized configuration. The shared key is
                // still null at this point, because CreateAndConnectToHub cleared it.
                registerAgencyResponse = await _hubConnection.InvokeWrappedAsync<RegisterAgencyResponseV1>(
                    "RegisterAgencyExtended",
                    cts.Token, _configuration.Version, Guid.Empty, 
                    new InterfaceRegistrationV1
                    {
                        EnabledFeatures = defaultFeatures,
                        Properties = properties
                    }, serializedConfiguration).ConfigureAwait(false);
            }

            var customerAgency = registerAgencyResponse.CustomerAgency;
            // A response without a customer agency means Melvato did not accept the registration.
            // Connect then fails before any key negotiation.
            if (customerAgency == null)
            {
                throw new UnauthorizedAccessException();
            }

            // The customer agency and interface id are stored both in the internal delegate and on
            // this object, so both hold the same values after each registration.
            _internalDelegate.CustomerAgency = customerAgency;
            _internalDelegate.CustomerInterfaceId = CustomerInterfaceId = registerAgencyResponse.CustomerInterfaceId;
            CustomerAgencyId = customerAgency.CustomerAgencyId;
            CustomerId = customerAgency.CustomerId;

            // Configuration values from the registration reply are applied before key negotiation,
            // through the same path as a later OnInterfaceConfiguration push.
            await OnInterfaceConfiguration(registerAgencyResponse.Configurations).ConfigureAwait(false);

            _logger.Debug("Requesting Melvato's public key");
            
            PublicKeyResponseV1 melvatoPublicKey;
            using (var cts = new CancellationTokenSource(_configuration.MorseL.TimeoutInMilliSeconds))
            {
                // RequestPublicKey takes no arguments. Its reply supplies the key used for
                // negotiation, the supported protocols and features, and the server certificate
                // used in the challenge below.
                melvatoPublicKey =
                    await _hubConnection.InvokeWrappedAsync<PublicKeyResponseV1>("RequestPublicKey", cts.Token, null)
                        .ConfigureAwait(false);
            }

            if (melvatoPublicKey == null)
            {
                throw new Exception("Unexpected error during secure connection negotiation");
            }

            _logger.Debug("Negotiating a secure connection with Melvato");
            
            // The negotiated key is stored on the middleware object that CreateAndConnectToHub
            // added to this connection.
            _encryptionMiddleware.SharedKey = await _hubConnection
                .NegotiateSecureCommunication(melvatoPublicKey,
                    TimeSpan.FromMilliseconds(_configuration.MorseL.TimeoutInMilliSeconds))
                .ConfigureAwait(false);
            // IV rotation is used only when Melvato lists the protocol. A missing protocol list
            // means no rotation.
            _encryptionMiddleware.SupportsIvRotation =
                melvatoPublicKey.SupportedProtocols?.Contains(SecureConnectionProtocolV1.AesWithInitializationVectorRotation) ?? false;

            // Gzip is enabled only when the gzip middleware was added to the connection (the same
            // flag as in CreateAndConnectToHub) and Melvato advertises GzipCompression. Otherwise
            // it stays off.
            if (_morselVersionSupportsMultipleMiddleware)
            {
                // A null feature list counts as no gzip. The compression level switches from
                // Fastest to the configured level.
                _gzipMiddleware.SupportsGzipCompression = melvatoPublicKey.SupportedConnectionProtocolFeatures?.Contains(ConnectionProtocolFeatureV1.GzipCompression) ?? false;
                _gzipMiddleware.GzipCompressionLevel = _configuration.GzipCompressionLevel;
            }
            else
            {
                _gzipMiddleware.SupportsGzipCompression = false;
            }

            // A null key after negotiation aborts Connect. The gzip settings above have already
            // been applied by then.
            if (_encryptionMiddleware?.SharedKey == null)
            {
                throw new Exception("Failed to negotiate a secure connection");
            }
            
            _logger.Debug("Negotiating certificate validity with Melvato");

            // The challenge uses this agency's certificate and the server certificate from the
            // public-key reply. A false result aborts Connect.
            var result = await _hubConnection.NegotiateCertificateChallenge(_configuration.MelvatoCertificate.Certificate,
                    melvatoPublicKey.Melvato, TimeSpan.FromMilliseconds(_configuration.MorseL.TimeoutInMilliSeconds))
                .ConfigureAwait(false);
            if (!result)
            {
                throw new Exception("Failed to negotiate certificate challenge");
            }

            // A positive requested delay holds up the end of Connect, and so whatever awaits it,
            // for that many milliseconds. A null or zero delay skips the wait.
            if (registerAgencyResponse.RequestedDelayInMilliseconds > 0)
            {
                _logger.Information("Melvato requested we delay our run-loop for {RequestedDelayInMilliseconds}",
                    registerAgencyResponse.RequestedDelayInMilliseconds);
                await Task.Delay(registerAgencyResponse.RequestedDelayInMilliseconds.Value);
            }
        }

        /// <summary>
        /// Wrapper the MorseL 'PushDocumentIdentities' method to push all document identities to Melvato
        /// </summary>
        /// <param name="documentType"></param>
        /// <param name="identities"></param>
        /// <returns></returns>
        public async Task PushDocumentIdentities(DocumentTypeV1 documentType, IEnumerable<string> identities)
        {
            // Sends every identity in one invocation without batching, together with the document
            // type, and reads the reply as a baseline validation result.
            _logger.Debug("PushDocumentIdenities called for {DocumentType}", documentType);

            if (identities == null)
            {
                // A null set is sent as an empty array, so Melvato still receives a baseline for
                // this document type.
                identities = Array.Empty<string>();
            }
            
            _logger.Debug("Transmitting {Count} identities", identities.Count());
            // The identity array is the first argument and documentType the second.
            var result = await SendData<object, PeriodicBaselineValidationResultV1>(
                "PushDocumentIdentities",
                identities.ToArray(), documentType);

            // Stale ids are only informational.
            if (result.StaleDocumentExternalIds != null && result.StaleDocumentExternalIds.Any())
            {
                _logger.Information("Melvato observed stale document IDs {@Ids}", result.StaleDocumentExternalIds);
            }
            
            if (result.UnknownDocumentExternalIds != null && result.UnknownDocumentExternalIds.Any())
            {
                _logger.Warning("Melvato observed unknown document IDs {@Ids}", result.UnknownDocumentExternalIds);
                // Unknown ids are logged and then thrown as UnknownDocumentsObservedDuringPbv, so
                // the caller sees them as an exception.
                throw new UnknownDocumentsObservedDuringPbv(result.UnknownDocumentExternalIds);
            }
        }

        /// <summary>
        /// Wrapper for the MorseL 'PushDocuments' method to push all available documents to Melvato
        /// </summary>
        /// <param name="dtos"></param>
        /// <returns></returns>
        private async Task<bool> PushDocuments<TDto>(string methodName, string pushMethodName, DocumentTypeV1 documentType, IEnumerable<TDto> dtos)
            where TDto : BaseDocumentModel
        {
            // methodName is used only for logging; pushMethodName is the hub method actually
            // invoked.
            _logger.Debug("{Function} called", methodName);
            if (dtos != null)
            {
                var mappedDtos = dtos.ToArray();
                if (mappedDtos.Any())
                {
                    _logger.Debug("Transmitting {Count} {DocumentType} documents", mappedDtos.Length, documentType.ToString());
                    // Returns true only when every batch response reports success. A null or empty
                    // sequence skips sending and also returns true.
                    return (await SendData<TDto>(pushMethodName, mappedDtos)).All(r => r.IsSuccess);
                }
            }

            _logger.Debug("No {DocumentType} documents; skipping actual transmission", documentType.ToString());
            return true;
        }

        /// <summary>
        /// Submit a batch of documents to Melvato for processing. 
        /// </summary>
        /// <param name="patchDocumentRequest"></param>
        /// <param name="methodName"></param>
        /// <returns></returns>
        private async Task<DocumentPatchResponseV1<TDocument>> PushDocumentPatches<TDocument>(DocumentPatchRequestV1<TDocument> patchDocumentRequest,
            [CallerMemberName] string methodName = null)
            where TDocument : BaseDocumentModel
        {
            _logger.Debug("{Function} called", methodName);
            
            // The document type comes from TDocument, and the hub method name is built from it as
            // Push{documentType}Patches.
            var documentType = typeof(TDocument).ToDocumentType();
            _logger.Debug("Transmitting {PatchCount} {DocumentType} patches, {Count} documents, and {ConflictResolutionCount} conflict resolutions.",
                patchDocumentRequest.PatchDocuments.Count(),
                documentType.ToString(),
                patchDocumentRequest.FullDocuments.Count(),
                patchDocumentRequest.ConflictResolutionDocuments.Count());
            var pushMethodName = $"Push{documentType}Patches";
            return await SendData<DocumentPatchRequestV1<TDocument>, DocumentPatchResponseV1<TDocument>>(
                pushMethodName,
                patchDocumentRequest);
        }
        
        /// <summary>
        /// Request an update to a previous DocumentPatch method to refresh and wait for more time
        /// </summary>
        /// <param name="pendingTaskId"></param>
        /// <param name="patchDocumentRequest"></param>
        /// <param name="methodName"></param>
        /// <returns></returns>
        private async Task<DocumentPatchResponseV1<TDocument>> RequestDocumentPatchUpdate<TDocument>(Guid pendingTaskId,
            DocumentPatchRequestV1<TDocument> patchDocumentRequest,
            [CallerMemberName] string methodName = null)
            where TDocument : BaseDocumentModel
        {
            _logger.Debug("{Function} called", methodName);

            var documentType = typeof(TDocument).ToDocumentType();
            _logger.Debug("Requesting update for {PatchCount} {DocumentType} patches, {Count} documents, and {ConflictResolutionCount} conflict resolutions.",
                patchDocumentRequest.PatchDocuments.Count(),
                documentType.ToString(),
                patchDocumentRequest.FullDocuments.Count(),
                patchDocumentRequest.ConflictResolutionDocuments.Count());
            // Only the pending task id and the request's timeout are sent; the documents are not
            // sent again. RequestTimeoutInMilliseconds.Value throws if the request was built
            // without a timeout, which happens when AllowMelvatoToRequestMoreTime is off.
            var pushMethodName = $"Request{documentType}PatchUpdate";
            return await SendData<DocumentPatchUpdateRequestV1<TDocument>, DocumentPatchResponseV1<TDocument>>(
                pushMethodName,
                new DocumentPatchUpdateRequestV1<TDocument>(pendingTaskId, patchDocumentRequest.RequestTimeoutInMilliseconds.Value));
        }

        /// <summary>
        /// Submit a batch of documents to Melvato for processing and handle rate-limited responses as
        /// detailed by Melvato to ensure large batches can be properly processed without complexity for callers.
        ///
        /// Will Throw if Melvato reports more time was allowed many consecutive times and runs too long.
        /// </summary>
        /// <param name="patchDocuments"></param>
        /// <param name="fullDocuments"></param>
        /// <param name="conflictResolutions"></param>
        /// <returns></returns>
        public async Task<DocumentPatchResponseV1<TDocument>> PushDocumentPatchesAsync<TDocument>(
            IEnumerable<DocumentPatchV1<TDocument>> patchDocuments,
            IEnumerable<TDocument> fullDocuments,
            IEnumerable<DocumentPatchResolutionV1<TDocument>> conflictResolutions) 
            where TDocument : BaseDocumentModel
        {
            // Pushes patches, full documents and conflict resolutions in one request. While the
            // server reports it needs more time, it keeps asking for updates, for up to
            // MaxMelvatoImportExecutionDelays rounds.
            var documentType = typeof(TDocument).ToDocumentType();
            var documentTypeText = documentType.ToString();
            // If all three sequences are empty, the shared Empty response is returned without
            // contacting the server. A null sequence throws here.
            if (!patchDocuments.Any() && !fullDocuments.Any() && !conflictResolutions.Any())
            {
                _logger.Debug("No {DocumentType} documents; skipping actual transmission", documentTypeText);
                return DocumentPatchResponseV1<TDocument>.Empty;
            }

            // The strategy is the enum's default value.
            var strategy = default(DocumentPatchStrategy);

            // A response timeout is sent only when Melvato may request more time. Otherwise it is
            // null.
            var patchDocumentRequest = new DocumentPatchRequestV1<TDocument>(strategy,
                patchDocuments, fullDocuments, conflictResolutions, DateTimeOffset.UtcNow,
                _configuration.Communication.AllowMelvatoToRequestMoreTime
                    ? _configuration.Communication.MelvatoResponseTimeoutInMilliSeconds
                    : null
            );
            // The stopwatch covers the first push and every update round. Its elapsed time appears
            // in the warnings and in the final debug log.
            var timer = new Stopwatch();
            timer.Start();
            var result = await PushDocumentPatches(patchDocumentRequest, nameof(PushDocumentPatchesAsync));
            // With MaxMelvatoImportExecutionDelays = 3, the first push is followed by up to three
            // update requests. If the third update still asks for more time, the method throws
            // below.
            if (result.RequestedMoreTime)
            {
                var attempts = 0;

                // Melvato can ask for more time repeatedly. Each round sends only the pending task
                // id, and the number of rounds is capped by MaxMelvatoImportExecutionDelays.
                while (result.RequestedMoreTime &&
                       attempts < _configuration.Communication.MaxMelvatoImportExecutionDelays)
                {
                    attempts += 1;
                    _logger.Warning(
                        "Melvato requested more time for {DocumentType} import which has taken {ElapsedTime} ({Delays}/{AllowedDelays}). You might consider decreasing your MorseL.MaxRecordBatch {MaxRecordBatch} or increasing your MorseL.TimeoutInMilliSeconds {MorseLTimeoutInMilliSeconds} and Communication.MelvatoResponseTimeoutInMilliSeconds {CommunicationMelvatoResponseTimeoutInMilliSeconds} timeout values.",
                        documentTypeText, timer.Elapsed.ToString(), attempts,
                        _configuration.Communication.MaxMelvatoImportExecutionDelays, _configuration.MorseL.MaxRecordBatch,
                        _configuration.MorseL.TimeoutInMilliSeconds,
                        _configuration.Communication.MelvatoResponseTimeoutInMilliSeconds
                    );
                    // PendingTaskId.Value throws if a more-time reply arrives without a pending
                    // task id.
                    result = await RequestDocumentPatchUpdate(result.PendingTaskId.Value, patchDocumentRequest, nameof(PushDocumentPatchesAsync));
                }

                if (result.RequestedMoreTime)
                {
                    // The reported limit is the per-request response timeout multiplied by the
                    // allowed delays, e.g. 30,000 ms × 3 = 90 seconds. It is used only in the log
                    // and exception text.
                    var totalAllowedTime = TimeSpan.FromMilliseconds(_configuration.Communication.MelvatoResponseTimeoutInMilliSeconds *
                                                                     _configuration.Communication.MaxMelvatoImportExecutionDelays);
                    _logger.Error("Melvato failed to complete the {DocumentType} import in {Attempts} over a total allowed time of {TotalAllowedTime}", documentTypeText, attempts, totalAllowedTime.ToString());
                    throw new Exception($"Melvato failed to complete the import process in the allowed time {totalAllowedTime}");
                }
            }

            timer.Stop();
            _logger.Debug("Finished pushing {PatchCount} {DocumentType} patches, {Count} documents, and {ConflictResolutionCount} conflict resolutions in {TotalElapsedTime}", 
                patchDocumentRequest.PatchDocuments.Count(),
                documentType.ToString(),
                patchDocumentRequest.FullDocuments.Count(),
                patchDocumentRequest.ConflictResolutionDocuments.Count(),
                timer.Elapsed.ToString());
            
            return result;
        }
        
        /// <summary>
        /// Call Melvato to push the de-authenticated user to be handled.
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public async Task<bool> PushDeAuthenticatedUserAsync(DeAuthenticatedFromAgencyResponseV1 user)
        {
            // This returns Melvato's success flag as is.
            var result = await SendData("DeAuthenticatedFromAgencyResponse", user)
                .ConfigureAwait(continueOnCapturedContext: false);
            if (!result.IsSuccess)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Request a download key for media
        /// </summary>
        /// <param name="mediaId"></param>
        /// <returns></returns>
        public async Task<MediaDownloadKeyV1> RequestMediaDownloadUriAsync(Guid mediaId, CancellationToken ct = default)
        {
            // Uses the caller's token directly, so no configured timeout applies; the default
            // token never cancels.
            return await _hubConnection
                .InvokeWrappedAsync<MediaDownloadKeyV1>("RequestMediaDownload", ct, mediaId)
                .ConfigureAwait(continueOnCapturedContext: false);
        }

        /// <summary>
        /// Confirm a media process request was completed
        /// </summary>
        /// <param name="mediaId"></param>
        /// <param name="success"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public async Task ConfirmMediaProcessedAsync(Guid mediaId, bool success = true, string error = null)
        {
            // The media id, success flag and error text go out as three arguments. The server's
            // response is not examined.
            await SendData("ConfirmMediaProcessed", mediaId, success, error)
                .ConfigureAwait(continueOnCapturedContext: false);
        }

        /// <summary>
        /// Download a temporary file for media process request
        /// </summary>
        /// <param name="mediaRequest"></param>
        /// <returns></returns>
        public async Task<string> DownloadMediaFileAsync(MediaProcessRequestV1 mediaRequest, CancellationToken ct = default)
        {
            // Returns the path of a decrypted temporary file, or null when a step reports failure,
            // in which case the temp file is deleted. A LinkedMediaId, when present, selects the
            // media that is downloaded; MediaId is still used in log messages.
            var mediaDownloadKey = await RequestMediaDownloadUriAsync(mediaRequest.LinkedMediaId ?? mediaRequest.MediaId, ct)
                .ConfigureAwait(continueOnCapturedContext: false);
            if (mediaDownloadKey == null)
            {
                _logger.Error("Failed to acquire download URI for media process request {MediaId}", mediaRequest.MediaId);
                return null;
            }
            
            // GetTempFileName creates an empty file, so the path exists before the download fills
            // it.
            var tempFile = Path.GetTempFileName();
            if (!await DownloadMediaForRequestAsync(mediaRequest, mediaDownloadKey, tempFile, ct).ConfigureAwait(continueOnCapturedContext: false))
            {
                File.Delete(tempFile);
                return null;
            }

            // The checksum is checked on the downloaded, still encrypted bytes, before decryption.
            if (!await CheckMediaChecksumAsync(mediaRequest, tempFile, ct).ConfigureAwait(continueOnCapturedContext: false))
            {
                File.Delete(tempFile);
                return null;
            }

            if (!await DecryptMediaFileAsync(mediaRequest, tempFile, ct).ConfigureAwait(continueOnCapturedContext: false))
            {
                File.Delete(tempFile);
                return null;
            }

            // On success the caller receives the path and is responsible for deleting the file.
            return tempFile;
        }

        /// <summary>
        /// Decrypt the media file using the provided private key and encryption key.
        /// </summary>
        /// <param name="mediaRequest"></param>
        /// <param name="tempFile"></param>
        /// <param name="ct"></param>
        /// <returns></returns>
        private async Task<bool> DecryptMediaFileAsync(MediaProcessRequestV1 mediaRequest, string tempFile, CancellationToken ct = default)
        {
            try
            {
                // Decryption writes to a second temp file, which then replaces the original. The
                // returned path stays the same and holds the decrypted content.
                var newTempFile = Path.GetTempFileName();

                // DecryptStream is given the encrypted file, this agency's certificate and the
                // request's EncryptionKey.
                using (var decryptStream = new DecryptStream(tempFile, _configuration.MelvatoCertificate.Certificate, mediaRequest.EncryptionKey))
                using (var fileStream = new FileStream(newTempFile, FileMode.Create))
                {
                    await decryptStream.CopyToAsync(fileStream, bufferSize:81920, ct).ConfigureAwait(continueOnCapturedContext: false);
                }

                File.Delete(tempFile);
                File.Move(newTempFile, tempFile);
                
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including cancellation through ct, is logged and turned into
                // false.
                _logger.Error(ex, "Failed to decrypt media file for media process request {MediaId}", mediaRequest.MediaId);
            }
            
            return false;
        }

        /// <summary>
        /// Calculate the md5 checksum of the downloaded encrypted file and ensure it is
        /// equal to the checksum provided in the media request.
        /// </summary>
        /// <param name="mediaRequest"></param>
        /// <param name="tempFile"></param>
        /// <returns></returns>
        private Task<bool> CheckMediaChecksumAsync(MediaProcessRequestV1 mediaRequest, string tempFile, CancellationToken ct = default)
        {
            // Hashing runs on a thread-pool thread through Task.Run. ct only keeps the work from
            // starting and does not interrupt a hash in progress.
            return Task.Run(() =>
            {
                using (var fileStream = new FileStream(tempFile, FileMode.Open))
                {
                    // Compares the MD5 of the whole file with Md5Checksum byte by byte.
                    // SequenceEqual also requires both lengths to match.
                    if (MD5.Create().ComputeHash(fileStream).SequenceEqual(mediaRequest.Md5Checksum))
                    {
                        return true;
                    }

                    _logger.Error("Checksum for media process request did not match {MediaId}", mediaRequest.MediaId);
                    return false;
                }
            }, ct);
        }

        /// <summary>
        /// Download the media file to a temp location
        /// </summary>
        /// <param name="mediaRequest"></param>
        /// <param name="tempFile"></param>
        /// <param name="ct"></param>
        /// <returns></returns>
        private async Task<bool> DownloadMediaForRequestAsync(MediaProcessRequestV1 mediaRequest,
            MediaDownloadKeyV1 mediaDownloadKey, string tempFile, CancellationToken ct = default)
        {
            // A new HttpClient is created per download. The URI comes from the key returned by
            // RequestMediaDownload.
            using (var httpClient = new HttpClient())
            {
                var response = await httpClient.GetAsync(mediaDownloadKey.DownloadUri, ct)
                        .ConfigureAwait(continueOnCapturedContext: false);
                // A missing response or missing content counts as a failed download.
                if (response?.Content == null)
                {
                    _logger.Error("Response for media download of media process request {MediaId} was null!", mediaRequest.MediaId);
                    return false;
                }

                if (!response.IsSuccessStatusCode)
                {
                    // For a non-success status the body is read as text only to put it in the
                    // error log, and the file is not written.
                    var responseMessage = "No Response";
                    if (response.Content != null)
                    {
                        using (var responseStream = await response.Content.ReadAsStreamAsync()
                                .ConfigureAwait(continueOnCapturedContext: false))
                        using (var reader = new StreamReader(responseStream))
                        {
                            responseMessage = await reader.ReadToEndAsync()
                                .ConfigureAwait(continueOnCapturedContext: false);
                        }
                    }
                    
                    _logger.Error("Download failed for media process request {MediaId} with {ResponseMessage}", mediaRequest.MediaId, responseMessage);
                    return false;
                }
                    
                // FileMode.Create overwrites the empty temp file. The body is copied in 81,920
                // byte chunks and honors ct.
                using (var fileStream = new FileStream(tempFile, FileMode.Create))
                using (var responseStream = await response.Content.ReadAsStreamAsync().ConfigureAwait(continueOnCapturedContext: false))
                {
                    await responseStream.CopyToAsync(fileStream, bufferSize:81920, ct)
                            .ConfigureAwait(continueOnCapturedContext: false);
                    return true;
                }
            }
        }

        private void ConfigureConnectionSecurity(ClientWebSocketOptions options)
        {
            // The agency's Melvato certificate is presented as the client certificate during the
            // WebSocket handshake.
            options.ClientCertificates.Add(_configuration.MelvatoCertificate.Certificate);
        }

        /// <summary>
        /// Establish the MorseL Connection
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        private async Task<Connection> CreateAndConnectToHub(string uri, ILogger logger)
        {
            // MorseL's own logging goes to a separate Serilog logger through MorselLoggingSink,
            // with network debug output controlled by DangerouslyEnableDebugNetworkLogger. Passing
            // false means the provider does not dispose that logger.
            var loggerProvider = new SerilogLoggerProvider(new LoggerConfiguration().WriteTo.MorselLoggingSink(_configuration.DangerouslyEnableDebugNetworkLogger, null).CreateLogger(), false);

            Connection connection = null;
            Action connectedDelegate = null;
            // connectedDelegate removes itself the first time Connected fires. It is declared
            // before it is assigned so that the lambda can refer to itself.
            connectedDelegate = () =>
            {
                if (connection != null)
                {
                    connection.Connected -= connectedDelegate;
                }
            };

            // RethrowUnobservedExceptions is turned on. ConfigureConnectionSecurity is passed as
            // the WebSocket options callback that adds the client certificate.
            connection = new Connection(uri, null, option => { option.RethrowUnobservedExceptions = true; },
                ConfigureConnectionSecurity, loggerProvider.CreateLogger("MorseL"));

            // Middleware state is reset before the new connection uses it, so no key or gzip
            // setting carries over from an earlier connection. RegisterAndNegotiateAgency sets
            // both again.
            _encryptionMiddleware.SharedKey = null;
            _gzipMiddleware.SupportsGzipCompression = false;
            // Encryption is added first. Gzip is added after it, and only when the MorseL
            // reference supports several middleware.
            connection.AddMiddleware(_encryptionMiddleware);
            if (_morselVersionSupportsMultipleMiddleware)
            {
                connection.AddMiddleware(_gzipMiddleware);
            }
            
            connection.Connected += connectedDelegate;
            // Subscribes whatever delegate Disconnected holds right now; a null field adds
            // nothing.
            connection.Closed += Disconnected;

            logger.Debug("Attempting to connect to {MelvatoUri}", uri);
            // A failure to start throws to Connect before any handler is registered.
            await connection.StartAsync();
            logger.Information("Connected to {MelvatoUri}", uri);

            return connection;
        }

        /// <summary>
        /// Close down the MorseL connection.
        /// </summary>
        public async Task Disconnect()
        {
            // With no connection this does nothing. Afterwards IsConnected is false and Connect
            // can open a new connection.
            if (_hubConnection != null)
            {
                await _hubConnection.DisposeAsync();
                _hubConnection = null;
            }
        }

        public async void Dispose()
        {
            await Disconnect();
        }
    }
}
