/*
 * Bridges a REST client to the CADfusion message protocol in both directions. Incoming HTTP
 * requests reach HttpRequestReceivedAsync, either through the client's event or through its async
 * fallback delegate. They are routed by the first URL path segment, deserialized, and passed to a
 * synchronous event if it has subscribers, or else to the matching async delegate. Each is then
 * answered with a response message written to the same HTTP context, which is then closed.
 * Outgoing helpers build a message, stamp it with the library version, product name, product
 * version and pattern name, and send it through the same client to the message's own path.
 */
namespace BELVANIX.CADfusion.API
{
	using BELVANIX.CADfusion.API.Connection;
	using BELVANIX.CADfusion.API.Exceptions;
	using BELVANIX.CADfusion.API.Models;

    using BELVANIX.REST;
    using BELVANIX.REST.Models;
    using BELVANIX.REST.Utility.HttpListenerContextAdapter;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Threading.Tasks;
    
    /// <summary>
    /// Implements both receiving and sending; all network I/O and logging go through the wrapped
    /// IClient held in m_client.
    /// </summary>
    public class CADfusionClient : ICADfusionClient, ISendMessageClient, ICanLogMessage, IDisposable
    {
        /// <summary>
        /// Set once by the constructor; Dispose uses it to detach the handlers attached there, and
        /// logging and sending are delegated to it.
        /// </summary>
        private IClient m_client;

        /// <summary>
        /// Copied into every outgoing message by UpdateMessageWithVersionInfo, overwriting whatever
        /// the caller put there.
        /// </summary>
        private readonly string m_productName;
        private readonly string m_productVersion;

        #region event handling helpers

        /// <summary>
        /// Raises an event and reports whether it had any subscriber. Every handler below uses the
        /// result for precedence: true means the synchronous event ran, and the matching async
        /// delegate is skipped. False lets the delegate run instead. With neither, the incoming
        /// message is echoed back unchanged.
        /// </summary>
        private bool InvokeEvent<T>(EventHandler<T> eventToFire, T args)
            where T : EventArgs
        {
            // The caller passed the event's value as an argument, so this null check and the
            // invocation both see the same delegate list, even if subscribers change meanwhile.
            if (eventToFire != null)
            {
                eventToFire(this, args);
                return true;
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Wires exactly one inbound path. With the flag set, the client's
        /// OnHttpRequestReceivedAsync delegate is assigned so the client can await the handling.
        /// Otherwise the synchronous OnHttpRequestReceived event is subscribed, and each request
        /// blocks until handling completes. OnStartup is forwarded in both cases.
        /// </summary>
        public CADfusionClient(IClient client, string productName, string productVersion, bool useHttpFallbackFunctionInsteadOfEvent = false)
        {
            m_client = client;

            m_productName = productName;
            m_productVersion = productVersion;

			if (useHttpFallbackFunctionInsteadOfEvent)
			{
				// Plain assignment replaces any delegate already set on the client rather than
				// adding to it.
				m_client.OnHttpRequestReceivedAsync = HttpRequestReceivedAsync;
			}
			else
			{
				m_client.OnHttpRequestReceived += m_client_OnHttpRequestReceived;
			}
            m_client.OnStartup += m_client_OnStartup;
        }

        #region events

        /// <summary>
        /// Fires when the CADfusion client has started up and is starting its webserver.
        /// </summary>
        public event EventHandler<EventArgs> OnStartup;
        /// <summary>
        /// Relays the client's startup notification with this object as sender instead of the
        /// client.
        /// </summary>
        void m_client_OnStartup(object sender, EventArgs e)
        {
            InvokeEvent(OnStartup, e);
        }

        /// <summary>
        /// Fires when a create call request is received.
        /// </summary>
        public event EventHandler<CallEventArgs> OnCreateCall;

        /// <summary>
        /// Consulted only when OnCreateCall has no subscribers; the returned call replaces the call
        /// on the incoming message, which the response then echoes.
        /// </summary>
        public Func<CallEventArgs, Task<CADCall>> OnCreateCallAsync { get; set; }

        /// <summary>
        /// Fires when an update call  request is received.
        /// </summary>
        public event EventHandler<CallEventArgs> OnUpdateCall;

        /// <summary>
        /// Consulted only when OnUpdateCall has no subscribers; the returned call replaces the
        /// message's call before the response is formed.
        /// </summary>
        public Func<CallEventArgs, Task<CADCall>> OnUpdateCallAsync { get; set; }

        /// <summary>
        /// Fires when an update unit request is received.
        /// </summary>
        public event EventHandler<UnitEventArgs> OnUpdateUnit;

        /// <summary>
        /// Consulted only when OnUpdateUnit has no subscribers; the returned unit replaces the
        /// message's unit and is echoed as UpdatedUnit.
        /// </summary>
        public Func<UnitEventArgs, Task<CADUnit>> OnUpdateUnitAsync { get; set; }

        /// <summary>
        /// Fires when a resource request  request is received.
        /// </summary>
        public event EventHandler<ResourceRequestEventArgs> OnResourceRequest;

        /// <summary>
        /// Consulted only when OnResourceRequest has no subscribers, both for unit/requestUnits and
        /// for resource requests inside a composite.
        /// </summary>
        public Func<ResourceRequestEventArgs, Task<ResourceRequest>> OnResourceRequestAsync { get; set; }

        /// <summary>
        /// Fires when interop reporting is received.
        /// </summary>
        public event EventHandler<InteropEventArgs> OnInterop;

        /// <summary>
        /// Reached only from composite messages, since no URL routes to interop directly; the
        /// result is stored on the incoming message and not sent back.
        /// </summary>
        public Func<InteropEventArgs, Task<InteropReport>> OnInteropAsync { get; set; }

        /// <summary>
        /// Fires when a resource request response is received.
        /// </summary>
        public event EventHandler<ResourceRequestResponseEventArgs> OnResourceRequestResponse;

        /// <summary>
        /// Consulted only when OnResourceRequestResponse has no subscribers; the returned request
        /// replaces the one on the incoming message.
        /// </summary>
        public Func<ResourceRequestResponseEventArgs, Task<ResourceRequest>> OnResourceRequestResponseAsync { get; set; }

        /// <summary>
        /// Fires when a non incident message is received.
        /// </summary>
        public event EventHandler<NonIncidentEventArgs> OnNonIncidentMessage;

        /// <summary>
        /// For nonincident/message, the returned message replaces the whole message on the event
        /// args rather than one property of it.
        /// </summary>
        public Func<NonIncidentEventArgs, Task<NonIncidentMessage>> OnNonIncidentMessageAsync { get; set; }

        /// <summary>
        /// Fires when a non incident notfication message is received.
        /// </summary>
        public event EventHandler<NonIncidentEventArgs> OnNonIncidentNotificationMessage;

        /// <summary>
        /// Used for nonincident/notification and for notifications inside a composite; in the
        /// composite case its result is discarded.
        /// </summary>
        public Func<NonIncidentEventArgs, Task<NonIncidentNotificationMessage>> OnNonIncidentNotificationMessageAsync { get; set; }

        /// <summary>
        /// Fires when an exception is caught during the processing of an HTTP request.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnHttpRequestException;

        /// <summary>
        /// Fires when an composite message is received.
        /// </summary>
        public event EventHandler<CompositeEventArgs> OnComposite;

        /// <summary>
        /// Fires when an unhandled message is received. This generally means that CADfusion does not know about a specific message,
        /// or no handler was registered for the incoming message.
        /// </summary>
        public event EventHandler<HttpRequestEventArgs> OnUnhandledMessage;

        /// <summary>
        /// Fires when a unit status request is received.
        /// </summary>
        public event EventHandler<RequestCodesEventArgs> OnCodesRequestUnitStatus;

        /// <summary>
        /// Fires when a call nature request is received.
        /// </summary>
        public event EventHandler<RequestCodesEventArgs> OnCodesRequestCallNature;

        /// <summary>
        /// Fires when a city codes request is received.
        /// </summary>
        public event EventHandler<RequestCodesEventArgs> OnCodesRequestCity;

        /// <summary>
        /// Fires when a disposition request is received.
        /// </summary>
        public event EventHandler<RequestCodesEventArgs> OnCodesRequestDisposition;

        /// <summary>
        /// Fires when a call priority request is received.
        /// </summary>
        public event EventHandler<RequestCodesEventArgs> OnCodesRequestCallPriority;

        /// <summary>
        /// Fires when a response area request is received.
        /// </summary>
        public event EventHandler<RequestCodesEventArgs> OnCodesRequestResponseArea;

        /// <summary>
        /// Fires when agency codes request is received.
        /// </summary>
        public event EventHandler<RequestCodesEventArgs> OnCodesRequestAgency;

        /// <summary>
        /// Fires when endEvent request is received.
        /// </summary>
        public event EventHandler<EndEventArgs> OnEndEvent;
        /// <summary>
        /// Only awaited for completion; its task carries no value, and the end-event reply holds
        /// nothing from it.
        /// </summary>
        public Func<EndEventArgs, Task> OnEndEventAsync;


        #endregion	
		

        #region fields and accessors


        public string ProductName
        {
            get
            {
                return m_productName;
            }
        }

        public string ProductVersion
        {
            get
            {
                return m_productVersion;
            }
        }

		#endregion

		/// <summary>
		/// Exposes the same client instance used here for all sending and logging.
		/// </summary>
		public IClient Client
		{
			get { return m_client; }
		}

        #region Http event handling


        /// <summary>
        /// Entry point for every inbound request. It returns without writing anything when the
        /// application segment is not CADfusion, compared case-insensitively. Otherwise it routes
        /// the request. It converts a CADErrorWithHttpStatusCodeException into its own status and
        /// serialized error. Any other exception becomes status 500 with an SDK error message, and
        /// OnHttpRequestException is raised.
        /// </summary>
        private async Task HttpRequestReceivedAsync(HttpRequestEventArgs e)
        {
            // If this is not a message destined for CADfusion then just ignore it.  It's likely some random traffic.
            if (String.Compare(e.Application, "CADfusion", true) != 0)
            {
                return;
            }


            try
            {
                // We want to allow for messages like:  http://localhost:5678/CADfusion/call/create or /unit/update etc.
                // So we want to parse the /call/ part from the block /create.

                string directory = "";
                // Routing example: "call/create" gives directory "call" and path "create".
                // "composite" has no slash, so directory stays empty and path is the whole string.
                // Only the first slash splits, so "a/b/c" gives directory "a" and path "b/c".
                string path = e.LocalUrlPath;

                if (e.LocalUrlPath.Contains("/"))
                {
                    directory = e.LocalUrlPath.Substring(0, e.LocalUrlPath.IndexOf('/'));
                    path = e.LocalUrlPath.Substring(e.LocalUrlPath.IndexOf('/') + 1);
                }

                bool messageHandled = false;

                // Directory checks for call, unit and codes come first. endEvent, composite and
                // niem are matched on the path part after them, so "x/composite" also reaches the
                // composite handler, and nonincident is checked last.
                if (String.Compare(directory, "call", true) == 0)
                {
                    messageHandled = await HandleCallMessages(path, e);
                }
                else if (String.Compare(directory, "unit", true) == 0)
                {
                    messageHandled = await HandleUnitMessages(path, e);
                }
                else if (String.Compare(directory, "codes", true) == 0)
                {
                    messageHandled = await OnCodesRequest(path, e);
                }
                else if (String.Compare(path, "endEvent", true) == 0)
                {
                    messageHandled = await HandleEndEventMessages(e);
                }
				else if (String.Compare(path, "composite", true) == 0)
				{
					// Composite and niem share one handler, which reads the path again to force
					// XML for niem.
					messageHandled = await HandleCompositeMessages(path, e);
				}
				else if (String.Compare(path, "niem", true) == 0)
				{
					messageHandled = await HandleCompositeMessages(path, e);
				}
                else if (String.Compare(directory, "nonincident", true) == 0)
                {
                    messageHandled = await HandleNonIncidentMessages(path, e);
                }

                // Unknown directories, unknown call or unit sub-paths, and codes requests with no
                // subscriber all end here.
                if (!messageHandled)
                {
                    InvokeEvent(OnUnhandledMessage, e);
                }
            }
            catch (CADErrorWithHttpStatusCodeException cadError)
            {
                // This branch only sets status, description and an optional JSON body.
                var response = e.Context.Response;

                // Defaults to 500 if the CADError doesn't specify an alternate status code.
                response.StatusCode = cadError.HttpStatusCode ?? 500;

                response.StatusDescription = "Exception in CADfusion handler.";

                if (cadError.Error != null)
                {
                    try
                    {
                        // The error body is always JSON, whatever format the request arrived in.
                        byte[] buffer = Encoding.UTF8.GetBytes(BELVANIX.REST.Models.Serialization.ToJson(cadError.Error));
                        response.OutputStream.Write(buffer, 0, buffer.Length);
                    }
                    catch (Exception ex)
                    {
                        ((ICanLogMessage)this).Log(LogMessageSeverity.Error, "EXCEPTION writing response bytes in CADError response.", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                ((ICanLogMessage)this).Log(LogMessageSeverity.Error, "EXCEPTION in CADfusion Handler.", ex);
                // Raised after logging and before the 500 body is written; subscribers receive the
                // live context and the caught exception.
                InvokeEvent(OnHttpRequestException, new ExceptionEventArgs() { Application = e.Application, Context = e.Context, Exception = ex, LocalUrlPath = e.LocalUrlPath, TimeReceived = e.TimeReceived });

                try
                {
                    // Writing the error response is wrapped so that a failure here is only logged
                    // and does not leave this method.
                    e.Context.Response.StatusCode = 500;
                    e.Context.Response.StatusDescription = "Exception in BELVANIX SDK.";

                    // The description carries ex.ToString(), so it includes the exception type,
                    // message and stack trace.
                    byte[] buffer = Encoding.UTF8.GetBytes(BELVANIX.REST.Models.Serialization.ToJson(new BELVANIX.CADfusion.API.Models.CADErrorMessage() { Code = "SDK-CFC-0001", Description = ex.ToString() }));
                    e.Context.Response.OutputStream.Write(buffer, 0, buffer.Length);
                }
                catch (Exception exceptionWriting)
                {
                    ((ICanLogMessage)this).Log(LogMessageSeverity.Error, "EXCEPTION writing response bytes in UnhandledException response.", exceptionWriting);
                }
            }
        }

        /// <summary>
        /// Blocks the client's event thread on the async handler, so the response is finished
        /// before the event returns. Most exceptions are caught inside HttpRequestReceivedAsync.
        /// One thrown by the logging call or by an OnHttpRequestException subscriber in its catch
        /// block would surface here from Wait as an AggregateException.
        /// </summary>
        private void m_client_OnHttpRequestReceived(object sender, HttpRequestEventArgs e)
        {
            HttpRequestReceivedAsync(e).Wait();
        }
		
		
		#endregion
		
		/// <summary>
		/// Stamps the message, then sends it to message.Path in the chosen format; T is the type
		/// the reply body is read into. The method is virtual, so a subclass can override the send
		/// step.
		/// </summary>
		public virtual Task<Response<T>> SendCADfusionMessage<T>(CADfusionMessage message, string patternName = "", MessageSerializationFormat format = MessageSerializationFormat.JSON) where T : new()
        {
            UpdateMessageWithVersionInfo(message, patternName);
            return m_client.SendRequestAsync<T>(message.Path, message, format);
        }

        /// <summary>
        /// Same stamping as the async variant, but returns after the client's blocking send.
        /// </summary>
        public virtual Response<T> SendCADfusionMessageSynchronously<T>(CADfusionMessage message, string patternName = "", MessageSerializationFormat format = MessageSerializationFormat.JSON) where T : new()
        {
            UpdateMessageWithVersionInfo(message, patternName);
            return m_client.SendRequest<T>(message.Path, message, format);
        }
        

        private void UpdateMessageWithVersionInfo(CADfusionMessage message, string patternName)
        {
            message.CADfusionLibVersion = String.Concat(Assembly.GetExecutingAssembly().GetName().Version);
            message.ProductName = this.m_productName;
            message.ProductVersion = this.m_productVersion;
            message.PatternName = patternName;
        }

        /// <summary>
        /// Non-generic overload that reads the reply as a plain CADfusionMessage.
        /// </summary>
        public Task<Response<CADfusionMessage>> SendCADfusionMessage(CADfusionMessage message, string patternName = "", MessageSerializationFormat format = MessageSerializationFormat.JSON)
        {
            return SendCADfusionMessage<CADfusionMessage>(message, patternName, format);
        }

        /// <summary>
        /// Blocking counterpart of the non-generic overload above.
        /// </summary>
        public Response<CADfusionMessage> SendCADfusionMessageSynchronously(CADfusionMessage message, string patternName = "", MessageSerializationFormat format = MessageSerializationFormat.JSON)
        {
            return SendCADfusionMessageSynchronously<CADfusionMessage>(message, patternName, format);
        }
       
#region sending messages

        /// <summary>
        /// Each helper wraps its argument in the matching request message and names the expected
        /// reply type. Conversation, sequence and refresh ID are copied as given and stay null when
        /// omitted.
        /// </summary>
        public Task<Response<UpdateCallResponseMessage>> UpdateCall(CADCall call, string conversation = null, long? sequence = null, string refreshId = null)
        {
            return SendCADfusionMessage<UpdateCallResponseMessage>(new UpdateCallMessage() { Call = call, ConversationId = conversation, Sequence = sequence, RefreshId = refreshId });
        }
        
        public Task<Response<CreateCallResponseMessage>> CreateCall(CADCall call, string conversation = null, long? sequence = null, string refreshId = null)
        {
            return SendCADfusionMessage<CreateCallResponseMessage>(new CreateCallMessage() { Call = call, ConversationId = conversation, Sequence = sequence, RefreshId = refreshId });
        }
        
        public Task<Response<UpdateUnitResponseMessage>> UpdateUnit(CADUnit unit, string conversation = null, long? sequence = null, string refreshId = null)
        {
            return SendCADfusionMessage<UpdateUnitResponseMessage>(new UpdateUnitMessage() { Unit = unit, ConversationId = conversation, Sequence = sequence, RefreshId = refreshId });
        }
        
       
        /// <summary>
        /// Attaches the given composite to the error as the message the error refers to.
        /// </summary>
        public Task<Response<CADErrorResponseMessage>> CADError(string code, string description, CompositeMessage message)
        {
            return SendCADfusionMessage<CADErrorResponseMessage >(new CADErrorMessage() { Code = code, Description = description, Message = message });
        }
        
        public Task<Response<ResourceRequestResponseMessage>> RequestResource(ResourceRequest request, string conversation = null)
        {
            return SendCADfusionMessage<ResourceRequestResponseMessage>(new ResourceRequestMessage() { ResourceRequest = request, ConversationId = conversation });
        }
        
        /// <summary>
        /// Sends the request model wrapped as a response message and reads the reply with the same
        /// type as RequestResource.
        /// </summary>
        public Task<Response<ResourceRequestResponseMessage>> RespondToResourceRequest(ResourceRequest request, string conversation = null)
        {
            return SendCADfusionMessage<ResourceRequestResponseMessage>(new ResourceRequestResponseMessage() { ResourceRequest = request, ConversationId = conversation });
        }

		public Task<Response<NonIncidentMessageResponseMessage>> SendNonIncidentMessage(NonIncidentMessage message)
		{
            return SendCADfusionMessage<NonIncidentMessageResponseMessage>(new NonIncidentMessageResponseMessage() { NonIncidentMessage = message });
		}

		public Task<Response<NonIncidentNotificationResponseMessage>> SendNonIncidentNotificationMessage(NonIncidentNotificationMessage message)
		{
            return SendCADfusionMessage<NonIncidentNotificationResponseMessage>(new NonIncidentNotificationResponseMessage() { NonIncidentNotificationMessage = message });
		}

		/// <summary>
		/// Refresh end carries only the refresh ID and optional conversation; the blocking variant
		/// below builds the same message.
		/// </summary>
		public Task<Response<RefreshEndResponseMessage>> RefreshEnd(string refreshId, string conversation = null)
		{
			return SendCADfusionMessage<RefreshEndResponseMessage>(new RefreshEndMessage() { RefreshId = refreshId, ConversationId = conversation });
		}

		public Response<RefreshEndResponseMessage> RefreshEndSynchronously(string refreshId, string conversation = null)
		{
			return SendCADfusionMessageSynchronously<RefreshEndResponseMessage>(new RefreshEndMessage() { RefreshId = refreshId, ConversationId = conversation });
		}
		
		/// <summary>
		/// The caller builds the transfer message itself; the reply is read as an update-call
		/// response.
		/// </summary>
		public Task<Response<UpdateCallResponseMessage>> TransferCall(TransferCallMessage message)
		{
			return SendCADfusionMessage<UpdateCallResponseMessage>(message);
		}
		
		/// <summary>
		/// Bundles the given messages into one composite request with an optional conversation ID.
		/// </summary>
		public Task<Response<CompositeResponseMessage>> CompositeRequest(CADfusionMessage[] messages, string conversation = null)
		{
			return SendCADfusionMessage<CompositeResponseMessage>(new CompositeMessage() { Messages = messages, ConversationId = conversation });
		}

        #endregion

		/// <summary>
		/// Process call messages.  Checks to see if the message is one that we handle.
		/// </summary>
		private async Task<bool> HandleCallMessages( string path, HttpRequestEventArgs e)
		{
			// Path comparison is case-insensitive, so "Create" and "CREATE" also match.
			if (String.Compare(path, "create", true) == 0)
			{
				// Deserialization happens before any handler runs; if it throws, the exception
				// propagates to HttpRequestReceivedAsync, which writes the error response.
				var msg = Serialization.FromJson<CreateCallMessage>(e.Content); 

				var eventArgs = new CallEventArgs(msg, e.Content);


                // Synchronous subscribers take precedence: if OnCreateCall has any, they may edit
                // eventArgs.Message directly and the async delegate is skipped.
                if (!InvokeEvent(OnCreateCall, eventArgs) && OnCreateCallAsync != null)
                {
                    eventArgs.Message.Call = await OnCreateCallAsync(eventArgs);
                }


                // WriteCADfusionMessage sets the content type again for the chosen format, so this
                // value is overwritten.
                e.Context.Response.ContentType = "application/json";


                // Form the response
                var response = new CreateCallResponseMessage();
				// Echoes the request's exchange reference into the reply.
				response.MessageExchangeReference = msg.MessageExchangeReference;
				response.UpdatedCall = eventArgs.Message.Call;


				// Writes and closes the response; nothing can be written to it after this call.
				WriteCADfusionMessage(e, response, MessageSerializationFormat.JSON);

				return true;
			}
			
			
			if (String.Compare(path, "update", true) == 0)
			{
				var msg = Serialization.FromJson<UpdateCallMessage>(e.Content);
				
				var eventArgs = new CallEventArgs(msg, e.Content);
				
				if (!InvokeEvent(OnUpdateCall, eventArgs) && OnUpdateCallAsync != null)
				{
					eventArgs.Message.Call = await OnUpdateCallAsync(eventArgs);
				}

                e.Context.Response.ContentType = "application/json";


                // Form the response
                var response = new UpdateCallResponseMessage();
                response.MessageExchangeReference = msg.MessageExchangeReference;
                response.UpdatedCall = eventArgs.Message.Call;


                WriteCADfusionMessage(e, response, MessageSerializationFormat.JSON);

                return true;
			}
			
			// Any other call sub-path reports unhandled, which makes the router raise
			// OnUnhandledMessage.
			return false;			
		}

		/// <summary>
		/// Handles unit/update, unit/requestUnits and unit/requestUnitsResponse, each with the same
		/// event-before-delegate precedence as call messages; other sub-paths return false.
		/// </summary>
		private async Task<bool> HandleUnitMessages(string path, HttpRequestEventArgs e)
		{
			if (String.Compare(path, "update", true) == 0)
			{
                var msg = Serialization.FromJson<UpdateUnitMessage>(e.Content);

                var eventArgs = new UnitEventArgs(msg, e.Content);

                if (!InvokeEvent(OnUpdateUnit, eventArgs) && OnUpdateUnitAsync != null)
                {
                    eventArgs.Message.Unit = await OnUpdateUnitAsync(eventArgs);
                }

                e.Context.Response.ContentType = "application/json";


                // Form the response
                var response = new UpdateUnitResponseMessage();
                response.MessageExchangeReference = msg.MessageExchangeReference;
                response.UpdatedUnit = eventArgs.Message.Unit;

                WriteCADfusionMessage(e, response, MessageSerializationFormat.JSON);

                return true;

			}

			if (String.Compare(path, "requestUnits", true) == 0)
			{
                var msg = Serialization.FromJson<ResourceRequestMessage>(e.Content);

                var eventArgs = new ResourceRequestEventArgs(msg, e.Content);

                if (!InvokeEvent(OnResourceRequest, eventArgs) && OnResourceRequestAsync != null)
                {
                    eventArgs.Message.ResourceRequest = await OnResourceRequestAsync(eventArgs);
                }

                e.Context.Response.ContentType = "application/json";


                // Form the response
                var response = new ResourceRequestMessage();
                response.MessageExchangeReference = msg.MessageExchangeReference;
                response.ResourceRequest = eventArgs.Message.ResourceRequest;

                WriteCADfusionMessage(e, response, MessageSerializationFormat.JSON);

                return true;

			}

			if (String.Compare(path, "requestUnitsResponse", true) == 0)
			{
                var msg = Serialization.FromJson<ResourceRequestResponseMessage>(e.Content);

                var eventArgs = new ResourceRequestResponseEventArgs(msg, e.Content);

                if (!InvokeEvent(OnResourceRequestResponse, eventArgs) && OnResourceRequestResponseAsync != null)
                {
                    eventArgs.Message.ResourceRequest = await OnResourceRequestResponseAsync(eventArgs);
                }

                e.Context.Response.ContentType = "application/json";


                // Form the response
                var response = new ResourceRequestMessage();
                response.MessageExchangeReference = msg.MessageExchangeReference;
                response.ResourceRequest = eventArgs.Message.ResourceRequest;

                WriteCADfusionMessage(e, response, MessageSerializationFormat.JSON);

                return true;
			}

			return false;

		}

		/// <summary>
		/// The router calls this for a path equal to endEvent. The reply is an
		/// EndEventResponseMessage with only the exchange reference set.
		/// </summary>
		private async Task<bool> HandleEndEventMessages(HttpRequestEventArgs e)
		{
            var msg = Serialization.FromJson<EndEventMessage>(e.Content);

            var eventArgs = new EndEventArgs(msg, e.Content);

            if (!InvokeEvent(OnEndEvent, eventArgs) && OnEndEventAsync != null)
            {
                await OnEndEventAsync(eventArgs);
            }

            e.Context.Response.ContentType = "application/json";


            // Form the response
            var response = new EndEventResponseMessage();
            response.MessageExchangeReference = msg.MessageExchangeReference;

            WriteCADfusionMessage(e, response, MessageSerializationFormat.JSON);

            return true;
		}

		/// <summary>
		/// Parses a composite as XML or JSON. If OnComposite is subscribed, the subscriber handles
		/// it as a whole. Otherwise each inner message is sent to the per-type events and
		/// delegates, and one reply is collected per recognized message. The reply is written in
		/// the format the request was read in.
		/// </summary>
		private async Task<bool> HandleCompositeMessages(string path, HttpRequestEventArgs e)
		{
            var serializationFormat = MessageSerializationFormat.JSON;


			CompositeMessage msg;

			// The niem path forces XML whatever the content type. Otherwise the content-type
			// prefix decides, so "application/json; charset=utf-8" is read as JSON.
			if (String.Compare(path, "niem", true) == 0 || e.Context.Request.ContentType.ToLower().StartsWith("application/xml"))
			{
				serializationFormat = MessageSerializationFormat.XML;
				msg = BELVANIX.REST.Models.Serialization.FromXml<CompositeMessage>(e.Content); 
			}
			else if (e.Context.Request.ContentType.ToLower().StartsWith("application/json"))
			{
				serializationFormat = MessageSerializationFormat.JSON;
				msg = Serialization.FromJson<CompositeMessage>(e.Content);
			}
			else
			{
				// Neither XML nor JSON: nothing is written here, and the exception propagates to
				// HttpRequestReceivedAsync.
				throw new HttpErrorResponseException() { StatusCode = 400, Message = "Unsupported content type" };
			}

			// The response starts empty; an OnComposite subscriber must fill eventArgs.Response
			// itself, because the per-message dispatch below runs only when there is none.
			var eventArgs = new CompositeEventArgs(msg, new CompositeResponseMessage(), e.Content);

			// If there is not a handler, just process it.
			if (!InvokeEvent(OnComposite, eventArgs))
			{
				// The composite can have multiple calls, units, interop reports, etc. inside of it.
				// We need to respond to all of them.
				// None of the sub-messages has an http interface, so we will call their "async" actions.
				// We will process them in this order:  All calls, all units, all resource requests and resource request responses,
                //                                          all interop reports, all non-incident notifications.
				
				var responseMessages = new List<BELVANIX.CADfusion.API.Models.CADfusionMessage>();

                // We also need to track the calls we process.  This allows us to replace the UniqueID in the resource request messages.
                var callsInComposite = new Dictionary<string, BELVANIX.CADfusion.API.Models.CADCall>();

				// First pass: create and update calls. SetCallMap is called after each call's
				// handlers ran, with the call the message holds at that point.
				foreach (var message in eventArgs.Message.Messages)
				{
					var createCallMsg = message as CreateCallMessage;

					if (createCallMsg != null)
					{
						var callEventArgs = new CallEventArgs(createCallMsg, e.Content);

						if (!InvokeEvent(OnCreateCall, callEventArgs) && OnCreateCallAsync != null)
						{
							callEventArgs.Message.Call = await OnCreateCallAsync(callEventArgs);
						}

						var response = new CreateCallResponseMessage();
						response.MessageExchangeReference = createCallMsg.MessageExchangeReference;
						response.UpdatedCall = createCallMsg.Call;

						responseMessages.Add(response);
                        
                        // Recording calls in this first pass lets resource requests in the third
                        // pass find calls wherever they sit in the array.
                        SetCallMap(callsInComposite, createCallMsg.Call);
					}
					else
					{
						var updateCallMsg = message as UpdateCallMessage;

						if (updateCallMsg != null)
						{
							var callEventArgs = new CallEventArgs(updateCallMsg, e.Content);

							if (!InvokeEvent(OnUpdateCall, callEventArgs) && OnUpdateCallAsync != null)
							{
								callEventArgs.Message.Call = await OnUpdateCallAsync(callEventArgs);
							}


							var response = new UpdateCallResponseMessage();
							response.MessageExchangeReference = updateCallMsg.MessageExchangeReference;
							response.UpdatedCall = updateCallMsg.Call;

							responseMessages.Add(response);

                            SetCallMap(callsInComposite, updateCallMsg.Call);
						}
					}
				}

				// Second pass: unit updates, each answered with the unit its message holds after
				// the handlers ran.
				foreach (var message in eventArgs.Message.Messages)
				{
					var updateUnitMsg = message as UpdateUnitMessage;

					if (updateUnitMsg != null)
					{
						var unitEventArgs = new UnitEventArgs(updateUnitMsg, e.Content);

						if (!InvokeEvent(OnUpdateUnit, unitEventArgs) && OnUpdateUnitAsync != null)
						{
							unitEventArgs.Message.Unit = await OnUpdateUnitAsync(unitEventArgs);
						}


						var response = new UpdateUnitResponseMessage();
						response.MessageExchangeReference = updateUnitMsg.MessageExchangeReference;
						response.UpdatedUnit = updateUnitMsg.Unit;

						responseMessages.Add(response);


					}
				}

				// Third pass: resource requests and their responses. Before their handlers run,
				// the call map from the first pass is consulted to rewrite the call reference they
				// carry.
				foreach (BELVANIX.CADfusion.API.Models.CADfusionMessage message in eventArgs.Message.Messages)
				{
					var requestMsg = message as ResourceRequestMessage;

					if (requestMsg != null)
					{
                        var requestEventArgs = new ResourceRequestEventArgs(requestMsg, e.Content);

                        // The message might not have the correct UniqueID as created within this composite message.
                        // Fall back to the dispatch center and common call key, then to the BELVANIX ID, to find the call.
                        
                        var callDispatchCenter = requestMsg.ResourceRequest.CallDispatchCenter;
                        var commonCallKey = requestMsg.ResourceRequest.CommonCallKey;
                        var callUniqueId = requestMsg.ResourceRequest.CallUniqueId;

                        string dispatchCommonKey = null;

                        // Example: center value "A" and common call key "K" give "A/K". SetCallMap
                        // builds the same key for a call with center A, common call key K, and no
                        // UniqueId or call number.
                        if (callDispatchCenter != null && callDispatchCenter.Value != null && !String.IsNullOrEmpty(commonCallKey))
                        {
                            dispatchCommonKey = callDispatchCenter.Value + "/" + commonCallKey;
                        }


                        // Lookup key precedence is the request's own CallUniqueId, then the
                        // center/common key, then BelvanixCallId. If the first key misses, the
                        // center/common key is tried again below.
                        if (String.IsNullOrEmpty(callUniqueId))
                        {
                            callUniqueId = dispatchCommonKey;
                        }

                        if (String.IsNullOrEmpty(callUniqueId))
                        {
                            callUniqueId = requestMsg.ResourceRequest.BelvanixCallId;
                        }

                        // On a hit, the request's CallUniqueId is overwritten with the stored
                        // call's UniqueId; on a miss it keeps the value it arrived with.
                        if (!String.IsNullOrEmpty(callUniqueId) && callsInComposite.ContainsKey(callUniqueId))
                        {
                            requestMsg.ResourceRequest.CallUniqueId = callsInComposite[callUniqueId].UniqueId;
                        }
                        else if (!String.IsNullOrEmpty(dispatchCommonKey) && callsInComposite.ContainsKey(dispatchCommonKey))
                        {
                            requestMsg.ResourceRequest.CallUniqueId = callsInComposite[dispatchCommonKey].UniqueId;
                        }



						// Handlers see the request after any UniqueId rewrite above.
						if (!InvokeEvent(OnResourceRequest, requestEventArgs) && OnResourceRequestAsync != null)
						{
							requestEventArgs.Message.ResourceRequest = await OnResourceRequestAsync(requestEventArgs);
						}
						
						var response = new ResourceRequestMessage();
						response.MessageExchangeReference = requestMsg.MessageExchangeReference;
						response.ResourceRequest = requestMsg.ResourceRequest;

						responseMessages.Add(response);
					}
					else
					{
						var requestResponseMsg = message as ResourceRequestResponseMessage;

						if (requestResponseMsg != null)
						{
							var responseEventArgs = new ResourceRequestResponseEventArgs(requestResponseMsg, e.Content);



							var dispatchedCenter = requestResponseMsg.ResourceRequest.CallDispatchCenter;
							var commonCallKey = requestResponseMsg.ResourceRequest.CommonCallKey;
							var callUniqueId = requestResponseMsg.ResourceRequest.CallUniqueId;

							
							// Responses fall back only to the center/common key. There is no
							// BelvanixCallId fallback and no second lookup.
							if (String.IsNullOrEmpty(callUniqueId) && dispatchedCenter != null && dispatchedCenter.Value != null && !String.IsNullOrEmpty(commonCallKey))
							{
								callUniqueId = dispatchedCenter.Value + "/" + commonCallKey;
							}



                            // Same rewrite as for requests, but with a single lookup.
                            if (!String.IsNullOrEmpty(callUniqueId) && callsInComposite.ContainsKey(callUniqueId))
                            {
                                requestResponseMsg.ResourceRequest.CallUniqueId = callsInComposite[callUniqueId].UniqueId;
                            }

							
							if (!InvokeEvent(OnResourceRequestResponse, responseEventArgs) && OnResourceRequestResponseAsync != null)
							{
								responseEventArgs.Message.ResourceRequest = await OnResourceRequestResponseAsync(responseEventArgs);
							}



							var response = new ResourceRequestResponseMessage();
							response.MessageExchangeReference = requestResponseMsg.MessageExchangeReference;
							response.ResourceRequest = requestResponseMsg.ResourceRequest;

							responseMessages.Add(response);
						}
					}



				}

				// Fourth pass: interop reports. The delegate's result is stored on the incoming
				// message, and the reply holds only the exchange reference.
				foreach (BELVANIX.CADfusion.API.Models.CADfusionMessage message in eventArgs.Message.Messages)
				{
					var interopMsg = message as InteropMessage;

					if (interopMsg != null)
					{
						var interopEventArgs = new InteropEventArgs(interopMsg, e.Content);

						if (!InvokeEvent(OnInterop, interopEventArgs) && OnInteropAsync != null)
						{
							interopEventArgs.Message.InteropUpdate = await OnInteropAsync(interopEventArgs);
						}


						var response = new InteropResponseMessage();
						response.MessageExchangeReference = interopMsg.MessageExchangeReference;


						responseMessages.Add(response);


					}
				}
				
				
				// Fifth pass: non-incident notifications, picked with OfType. An inner message of
				// a type no pass recognizes gets no entry in the reply.
				foreach (var message in eventArgs.Message.Messages.OfType<NonIncidentNotificationMessage>())
				{
					var nonIncidentNotificationMsg = message;
						var eArgs = new NonIncidentEventArgs(nonIncidentNotificationMsg, e.Content);
						
						if (!InvokeEvent(OnNonIncidentNotificationMessage, eArgs) && OnNonIncidentNotificationMessageAsync != null)
						{
							await OnNonIncidentNotificationMessageAsync(eArgs);
						}
						
						
						// The reply carries only the exchange reference; neither the delegate's
						// result nor the notification is echoed.
						var response = new NonIncidentNotificationResponseMessage();
						response.MessageExchangeReference = nonIncidentNotificationMsg.MessageExchangeReference;
						
						responseMessages.Add(response);
				}
				

                // Replies follow pass order, not the original order: a composite holding [unit
                // update, create call] yields [create reply, unit reply].
                eventArgs.Response.Messages = responseMessages.ToArray();
			}
            
            // This runs whether or not OnComposite was subscribed, so a subscriber may set its own
            // reference or leave it to be copied from the request.
            if (eventArgs.Response.MessageExchangeReference == null)
            {
                eventArgs.Response.MessageExchangeReference = eventArgs.Message.MessageExchangeReference;
            }

            WriteCADfusionMessage(e, eventArgs.Response, serializationFormat);

            return true;

		}

		/// <summary>
		/// Only JSON is accepted, and the path selects message or notification. It returns true for
		/// any path that passes the content-type check, so OnUnhandledMessage is not raised for
		/// this directory.
		/// </summary>
		private async Task<bool> HandleNonIncidentMessages(string path, HttpRequestEventArgs e)
		{
            if (!e.Context.Request.ContentType.ToLower().StartsWith("application/json"))
            {
                throw new HttpErrorResponseException() { StatusCode = 400, Message = "Unsupported content type" };
            }

            MessageSerializationFormat format = MessageSerializationFormat.JSON;



			if (String.Compare(path, "message", true) == 0)
			{
				var msg = Serialization.FromJson<NonIncidentMessage>(e.Content);

				var eventArgs = new NonIncidentEventArgs(msg, e.Content);

				if (!InvokeEvent(OnNonIncidentMessage, eventArgs) && OnNonIncidentMessageAsync != null)
				{
					// The reply still echoes the exchange reference of the originally parsed
					// message, not of the delegate's result.
					eventArgs.Message = await OnNonIncidentMessageAsync(eventArgs);
				}


				var response = new NonIncidentMessageResponseMessage();
				response.MessageExchangeReference = msg.MessageExchangeReference;
				
				WriteCADfusionMessage(e, response, format);

				
			}
			else if (String.Compare(path, "notification", true) == 0)
			{
				var msg = Serialization.FromJson<NonIncidentNotificationMessage>(e.Content);

				var eventArgs = new NonIncidentEventArgs(msg, e.Content);

				if (!InvokeEvent(OnNonIncidentNotificationMessage, eventArgs) && OnNonIncidentNotificationMessageAsync != null)
				{
					// Stored on NotificationMessage; the reply again holds only the exchange
					// reference.
					eventArgs.NotificationMessage = await OnNonIncidentNotificationMessageAsync(eventArgs);
				}


				var response = new NonIncidentNotificationResponseMessage();
				response.MessageExchangeReference = msg.MessageExchangeReference;
				
				WriteCADfusionMessage(e, response, format);

			}
			
			return true;
		}

        /// <summary>
        /// Key precedence is UniqueId, then "center/CallNumber", then "center/CommonCallKey", then
        /// CallNumber, CommonCallKey and BelvanixId. A call with center "A", number "123" and key
        /// "K" is stored as "A/123". A later call with the same key replaces the earlier one, and a
        /// call with none of these is not stored. The call must be non-null.
        /// </summary>
        private static void SetCallMap(Dictionary<string, CADCall> callsInComposite, CADCall call)
        {
            string idToUse;

            // Keys use the default string comparer, which is case-sensitive, so "a/K" and "A/K"
            // are separate entries.
            if (!String.IsNullOrEmpty(call.UniqueId))
            {
                idToUse = call.UniqueId;
            }
            else if (call.DispatchCenter != null && !String.IsNullOrEmpty(call.DispatchCenter.Value) && !String.IsNullOrEmpty(call.CallNumber))
            {
                idToUse = (string)call.DispatchCenter + "/" + call.CallNumber;
            }
            else if (call.DispatchCenter != null && !String.IsNullOrEmpty(call.DispatchCenter.Value) && !String.IsNullOrEmpty(call.CommonCallKey))
            {
                idToUse = (string)call.DispatchCenter + "/" + call.CommonCallKey;
            }
            else if (!String.IsNullOrEmpty(call.CallNumber))
            {
                idToUse = call.CallNumber;
            }
            else if (!String.IsNullOrEmpty(call.CommonCallKey))
            {
                idToUse = call.CommonCallKey;
            }
            else
            {
                idToUse = call.BelvanixId;
            }

            if (!String.IsNullOrEmpty(idToUse))
            {
                callsInComposite[idToUse] = call;
            }
        }

		
		/// <summary>
		/// Serializes the response in the given format and writes it. The response is closed in
		/// every case, even after a failure. A serialization or write error becomes status 500,
		/// with the exception message in the status description, instead of propagating.
		/// </summary>
		private void WriteCADfusionMessage(HttpRequestEventArgs e, CADfusionMessage response, MessageSerializationFormat format = MessageSerializationFormat.JSON)
		{
			
			try
			{
				byte[] responseBytes;

				// Content type is set per format here, replacing any value a handler set earlier.
				switch (format)
				{
					case MessageSerializationFormat.JSON:
				
						responseBytes = Encoding.UTF8.GetBytes(response.ToJson);
                        e.Context.Response.ContentType = "application/json";
						break;
					case MessageSerializationFormat.XML:
						responseBytes = Encoding.UTF8.GetBytes(BELVANIX.REST.Models.Serialization.ToXml(response).OuterXml);
                        e.Context.Response.ContentType = "application/xml";
						break;
					default:

						// Thrown inside the try, so an unknown format also ends as a 500 response
						// and a closed stream rather than an exception.
						throw new ArgumentException("Unknown Serialization Format", "format");
				}

				e.Context.Response.OutputStream.Write(responseBytes, 0, responseBytes.Length);
			}
			catch (Exception ex)
			{
			    e.Context.Response.StatusCode = 500;
			    e.Context.Response.StatusDescription = "Failed to write cadfusion message: " + ex.Message;
			}
			finally
			{
				e.Context.Response.Close();
            }
		}

        
        #region Codes requests

        /// <summary>
        /// Answers codes/&lt;name&gt; requests through synchronous events only; there are no async
        /// delegates for codes. It returns false for an empty name, an unknown name, or a name
        /// whose event has no subscriber. The router then raises OnUnhandledMessage.
        /// </summary>
        private async Task<bool> OnCodesRequest(string path, HttpRequestEventArgs e)
        {
            if (String.IsNullOrWhiteSpace(path))
            {
                return false;
            }

            // The map is rebuilt on every request, so it holds each event's current subscribers.
            // Keys are lower case and the path is lowered before lookup, so "RequestCity" matches
            // "requestcity".
            var map = new Dictionary<string, EventHandler<RequestCodesEventArgs>>();

            map["requestagency"] = OnCodesRequestAgency;
            map["requestcallnature"] = OnCodesRequestCallNature;
            map["requestcity"] = OnCodesRequestCity;
            map["requestdisposition"] = OnCodesRequestDisposition;
            map["requestcallpriority"] = OnCodesRequestCallPriority;
            map["requestresponsearea"] = OnCodesRequestResponseArea;
            map["requestunitstatus"] = OnCodesRequestUnitStatus;


            if (!map.ContainsKey(path.ToLower()))
            {
                return false;
            }

            var handler = map[path.ToLower()];

            if (handler == null)
            {
                return false;
            }


            var args = new RequestCodesEventArgs(e.Content);

            // Subscribers fill args.Codes; the loop below reads it only after they return.
            handler(this, args);

            e.Context.Response.ContentType = "application/json";

            var stringBuilder = new StringBuilder();

            // Form the response

            stringBuilder.Append("{\r\n Codes: [\r\n");

            bool first = true;

            // With no codes, the loop adds nothing and the body holds an empty Codes array.
            foreach (var code in args.Codes)
            {
                if (!first)
                {
                    stringBuilder.Append(",\r\n  ");
                }

                stringBuilder.Append("  { ");
                stringBuilder.AppendFormat("code: {0}, description: {1}", code.Item1.QuoteString(), code.Item2.QuoteString());
                stringBuilder.Append(" }");

                first = false;
            }

            stringBuilder.Append("\r\n ]\r\n}");

            var buffer = Encoding.UTF8.GetBytes(stringBuilder.ToString());

            // The finally closes the response even if the write fails; a write exception still
            // propagates to HttpRequestReceivedAsync.
            try
            {
                var result = e.Context.Response.OutputStream.BeginWrite(buffer, 0, buffer.Length, null, null);
                e.Context.Response.OutputStream.EndWrite(result);
            }
            finally
            {
                e.Context.Response.Close();
            }


            return true;
        }
        #endregion

        /// <summary>
        /// Explicit implementation, reached by casting to ICanLogMessage as the catch blocks do;
        /// both overloads pass straight through to the wrapped client.
        /// </summary>
        void BELVANIX.REST.ICanLogMessage.Log(BELVANIX.REST.LogMessageSeverity severity, string message, Exception ex)
        {
            m_client.Log(severity, message, ex);
        }

        void BELVANIX.REST.ICanLogMessage.Log(BELVANIX.REST.LogMessageSeverity severity, string message, Exception ex, MessageExchangeReference reference)
        {
            m_client.Log(severity, message, ex, reference);
        }

        /// <summary>
        /// Detaches the event handlers the constructor subscribed, so the client stops forwarding
        /// requests and startup to this object; the client itself is left undisposed.
        /// </summary>
        public void Dispose()
        {
            if (m_client != null)
            {
                m_client.OnHttpRequestReceived -= m_client_OnHttpRequestReceived;
                m_client.OnStartup -= m_client_OnStartup;

           }
        }
    }
    
}
