using System;
using System.Threading.Tasks;
using BELVANIX.CADfusion.API.Connection.QueuingUtils;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.CADfusion.API.Patterns;
using BELVANIX.REST;
using BELVANIX.REST.Models;
using BELVANIX.REST.Utility;

namespace BELVANIX.CADfusion.API.Connection
{
    /// <summary>
    /// Our implementation of the ICADfusionAdapter interface.
    /// </summary>
    public class CADfusionAdapter : ICADfusionAdapter, IPusher
    {
	    /// <summary>
	    /// Ten-second step used by both default message services. Twelve steps of ten seconds give
	    /// two minutes (12 × 10 s = 120 s).
	    /// </summary>
	    private static readonly TimeSpan TenSeconds = TimeSpan.FromSeconds(10);
	    private static readonly int NumberOfTenSecondIntervalsInTwoMinutes = 12;

        private readonly ICADfusionConnection m_cadfusionConnection;

		private ICADfusionMessageService m_cadFusionMessageService;
		private ICADfusionRefreshService m_cadFusionRefreshService;
		private ICADfusionMessageSendingService m_cadfusionMessageSendingService;

	    /// <summary>
	    /// Default queue limit, used only when the caller passes no maxQueuedMessages.
	    /// </summary>
	    private const int MAX_PENDING_MESSAGES = 10000;

        /// <summary>
        /// The Constructor.
        /// </summary>
        /// <param name="cadfusionConnection">The valid ICADfusionConnection object to use when sending messages.</param>
        /// <param name="cadfusionRefreshService">An optional service for handling the sending of refresh information.</param>
        /// <param name="cadFusionMessageService">An optional message service for handling message queuing.</param>
        /// <param name="cadfusionMessageSendingService">An optional service that routes messages to the refresh and message services.</param>
        /// <param name="saveResourceRequestsAcrossARefresh">Whether queued resource requests are kept across a refresh.</param>
        /// <param name="maxQueuedMessages">The maximum number of queued messages.</param>
        /// <param name="refreshOnStaleQueue">The age of the queue after which a refresh is done.</param>
        /// <param name="refreshOnFailedMessage">Whether a failed message leads to a refresh.</param>
		/// <exception cref="ArgumentNullException">Throws if the cadfusionConnection is null.</exception>
		/// <exception cref="InvalidOperationException">Throws if the CADfusionClient property of the client object is null.</exception>
	    public CADfusionAdapter(ICADfusionConnection cadfusionConnection, ICADfusionRefreshService cadfusionRefreshService = null,
		    ICADfusionMessageService cadFusionMessageService = null,
			ICADfusionMessageSendingService cadfusionMessageSendingService = null,
		    bool saveResourceRequestsAcrossARefresh = false, int? maxQueuedMessages = null, TimeSpan? refreshOnStaleQueue = null, bool refreshOnFailedMessage = false)
        {
            if ( cadfusionConnection == null )
            {
                throw new ArgumentNullException( "cadfusionConnection" );
            }

            // CADfusionClient is checked once here because SendHeartbeat later reads it without a
            // check.
            if ( cadfusionConnection.CADfusionClient == null )
            {
                throw new InvalidOperationException("Invalid CADfusionClient property on the given CADfusionConnection object.");
            }

            // The connection must also implement IOutboundConnection. The next step casts to it,
            // and the cast throws InvalidCastException if it does not.
            m_cadfusionConnection = cadfusionConnection;

            m_cadfusionConnection.OnConnected += CadfusionConnectionOnConnected;

	        // Only a missing value is replaced with 10000. An explicit value, including zero or a
	        // negative number, is passed on as given.
	        if (!maxQueuedMessages.HasValue)
	        {
		        maxQueuedMessages = MAX_PENDING_MESSAGES;
	        }

			// A missing value becomes a zero TimeSpan. It only reaches the service built when
			// saveResourceRequestsAcrossARefresh is false.
			if ( refreshOnStaleQueue == null )
			{
				refreshOnStaleQueue = new TimeSpan();
			}

	        // A supplied message service is used as is. maxQueuedMessages,
	        // saveResourceRequestsAcrossARefresh and refreshOnStaleQueue then have no effect on
	        // it.
	        if (cadFusionMessageService != null)
	        {
		        m_cadFusionMessageService = cadFusionMessageService;
	        }
	        else
	        {
		        // m_chunkSize is a field initializer, so it already holds 20 here. Field
		        // initializers run before the constructor body.
		        var messageAggregator = new CleanChunkAggregator(maxQueuedMessages.Value, m_chunkSize);
		        var messageConflictChecker = new CADfusionMessageUniqueIdConflictChecker();
		        // Both variants get the same aggregator, conflict checker and two-minute timing.
		        // Only the plain one receives refreshOnStaleQueue.
		        if (saveResourceRequestsAcrossARefresh)
		        {
			        m_cadFusionMessageService = new SaveResourceRequestsAcrossRefreshesMessageService(m_cadfusionConnection, messageAggregator, messageConflictChecker, NumberOfTenSecondIntervalsInTwoMinutes, TenSeconds);
		        }
		        else
		        {
			        m_cadFusionMessageService = new CADfusionMessageService(m_cadfusionConnection, messageAggregator, messageConflictChecker, NumberOfTenSecondIntervalsInTwoMinutes, TenSeconds, refreshOnStaleQueue.Value);
		        }
	        }

			// A supplied refresh service is used as is. The default one gets its own aggregator
			// instance, not the one built for the message service, with the same limit and chunk
			// size.
			if (cadfusionRefreshService != null)
			{
				m_cadFusionRefreshService = cadfusionRefreshService;
			}
			else
			{
				var messageAggregatorRefresh = new CleanChunkAggregator( maxQueuedMessages.Value, m_chunkSize );
				m_cadFusionRefreshService = new CADfusionRefreshService(m_cadfusionConnection, messageAggregatorRefresh, new NullCADfusionMessageConflictChecker(), new TryRefreshFactory());
			}

	        // A supplied sending service is used as is. In that case the callback that raises
	        // RefreshSuggested and RefreshRequested is not wired here, and refreshOnFailedMessage
	        // is not passed on.
	        if (cadfusionMessageSendingService != null)
	        {
		        m_cadfusionMessageSendingService = cadfusionMessageSendingService;
	        }
	        else
	        {
				m_cadfusionMessageSendingService = new CADfusionMessageSendingService( m_cadFusionRefreshService, m_cadFusionMessageService, this, () =>
				{
					// RefreshSuggested is always raised before RefreshRequested, on every refresh
					// the sending service asks for.
					RefreshSuggested.InvokeEvent(this, EventArgs.Empty);
					RefreshRequested.InvokeEvent(this, EventArgs.Empty);
				}, refreshOnFailedMessage);
	        }
        }

        /// <summary>
        /// The CADfusionAdapter Refresh Suggested event. This gets raised when the sending service asks for a refresh,
        /// suggesting to the client that it should do a full refresh.
        /// </summary>
        public event EventHandler RefreshSuggested;

        /// <summary>
        /// The CADfusionAdapter Refresh Requested event. This gets raised when the sending service asks for a refresh.
        /// </summary>
        public event EventHandler RefreshRequested;

        /// <summary>
        /// The Constructor.
        /// </summary>
        /// <param name="cadfusionConnection">The valid ICADfusionConnection object to use when sending messages.</param>
        /// <param name="cadfusionRefreshService">A service for handling the sending of refresh information.</param>
        /// <exception cref="ArgumentNullException">Throws if the cadfusionConnection is null.</exception>
        /// <exception cref="InvalidOperationException">Throws if the CADfusionClient property of the client object is null.</exception>
		public CADfusionAdapter( ICADfusionConnection cadfusionConnection, ICADfusionRefreshService cadfusionRefreshService )
		    : this( cadfusionConnection, cadfusionRefreshService, null )
	    {
		    
	    }

        /// <summary>
        /// The Constructor.
        /// </summary>
        /// <param name="cadfusionConnection">The valid ICADfusionConnection object to use when sending messages.</param>
        /// <param name="cadFusionMessageService">the message service for handling message queuing</param>
        /// <exception cref="ArgumentNullException">Throws if the cadfusionConnection is null.</exception>
        /// <exception cref="InvalidOperationException">Throws if the CADfusionClient property of the client object is null.</exception>
		public CADfusionAdapter( ICADfusionConnection cadfusionConnection, ICADfusionMessageService cadFusionMessageService )
			: this( cadfusionConnection, null, cadFusionMessageService )
		{

		}

        /// <summary>
        /// Logs through the explicit ICanLogMessage method, which forwards to the connection.
        /// </summary>
        private void CadfusionConnectionOnConnected(object sender, EventArgs eventArgs)
        {
            ((ICanLogMessage)this).Log(LogMessageSeverity.INFO, "Connection established to CADfusion.", null);
        }

        /// <summary>
        /// Send a heartbeat message to the CADfusion destination specified by the ICADfusionConnection.
        /// </summary>
        /// <param name="status">The status to report.</param>
        /// <returns>A Response object encapsulating the CADfusion HeartbeatResponse and the HttpResponseMessage.</returns>
        public Task<Response<HeartbeatResponse>> SendHeartbeat(string status)
        {
            var message = new HeartbeatMessage { Status = status };
            return SendHeartbeat(message);
        }

        /// <summary>
        /// Send a heartbeat message to the CADfusion destination specified by the ICADfusionConnection.
        /// </summary>
        /// <param name="message">The heartbeat message.</param>
        /// <returns>A Response object encapsulating the CADfusion HeartbeatResponse and the HttpResponseMessage.</returns>
        public Task<Response<HeartbeatResponse>> SendHeartbeat(HeartbeatMessage message)
        {
            // Heartbeats bypass the sending service, so they are neither queued nor affected by
            // the refresh state. The client's Client must implement IHeartbeatClient, or the cast
            // throws InvalidCastException.
            return m_cadfusionConnection.CADfusionClient.Client.SendHeartbeat(message);
        }
        
        /// <summary>
        /// Send an UpdateCall message to the CADfusion destination specified by the ICADfusionConnection.
        /// </summary>
        /// <param name="call">The call to update.</param>
        /// <returns>A Response object encapsulating the CADfusion UpdateCallResponseMessage and the HttpResponseMessage.</returns>
        public Task<Response<UpdateCallResponseMessage>> SendUpdateCall( CADCall call )
        {
            return m_cadfusionMessageSendingService.SendMessage<UpdateCallResponseMessage>( new UpdateCallMessage { Call = call } );
        }

        /// <summary>
        /// Send an UpdateUnit message to the CADfusion destination specified by the ICADfusionConnection.
        /// </summary>
        /// <param name="unit">The unit to update.</param>
        /// <returns>A Response object encapsulating the CADfusion UpdateUnitResponseMessage and the HttpResponseMessage.</returns>
        public Task<Response<UpdateUnitResponseMessage>> SendUpdateUnit( CADUnit unit )
        {
            return m_cadfusionMessageSendingService.SendMessage<UpdateUnitResponseMessage>( new UpdateUnitMessage { Unit = unit } );
        }

        /// <summary>
        /// Send any CADfusion message to the CADfusion destination specified by the ICADfusionConnection.
        /// </summary>
        /// <param name="message">The message to send.</param>
        /// <returns>A Response object encapsulating the CADfusion reply message and the HttpResponseMessage.</returns>
        public Task<Response<CADfusionMessage>> SendCADfusionMessage( CADfusionMessage message )
        {
			// Only refresh messages with a valid refresh id take the refresh path. Every other
			// message, including a refresh message without a valid id, goes through the normal
			// send.
			if (message.IsRefreshMessageWithValidRefreshId())
				return m_cadfusionMessageSendingService.SendRefreshMessage<CADfusionMessage>( message );

			return m_cadfusionMessageSendingService.SendMessage<CADfusionMessage>( message );
        }

		/// <summary>
		/// Send a non-incident message to the CADfusion destination specified by the ICADfusionConnection.
		/// </summary>
		/// <param name="message">The message whose dispatch center, agency and address are sent.</param>
		/// <returns>A Response object encapsulating the CADfusion NonIncidentMessageResponse.</returns>
		public Task<Response<NonIncidentMessageResponseMessage>> SendNonIncidentMessage(NonIncidentMessage message)
		{
			// A new message is built, so only DispatchCenter, Agency and Address are sent; any
			// other field on the given message is dropped. A null message throws
			// NullReferenceException when its properties are read.
			return m_cadfusionMessageSendingService.SendMessage<NonIncidentMessageResponseMessage>(new NonIncidentMessage() { DispatchCenter = message.DispatchCenter, Agency = message.Agency, Address = message.Address });
		}

		/// <summary>
        /// Send any CADfusion message to the CADfusion destination specified by the ICADfusionConnection.
        /// </summary>
        /// <param name="message">The message to send.</param>
        /// <returns>A Response object encapsulating the CADfusion reply message and the HttpResponseMessage.</returns>
        public Task<Response<T>> SendCADfusionMessage<T>( CADfusionMessage message ) where T : CADfusionMessage
        {
			// Same routing rule as the non-generic overload, with the reply typed as T.
			if (message.IsRefreshMessageWithValidRefreshId())
				return m_cadfusionMessageSendingService.SendRefreshMessage<T>(message);

			return m_cadfusionMessageSendingService.SendMessage<T>(message);
        }

        /// <summary>
        /// Send a CreateCall message to the CADfusion destination specified by the ICADfusionConnection.
        /// </summary>
        /// <param name="call">The call to create.</param>
        /// <returns>A Response object encapsulating the CADfusion CreateCallResponseMessage and the HttpResponseMessage.</returns>
        public Task<Response<CreateCallResponseMessage>> CreateCall( CADCall call )
        {
            return m_cadfusionMessageSendingService.SendMessage<CreateCallResponseMessage>( new CreateCallMessage { Call = call } );
        }

		/// <summary>
		/// Send a CADError message to the CADfusion destination.
		/// </summary>
		/// <param name="code">The error code.</param>
		/// <param name="description">The error description.</param>
		/// <param name="message">The message the error refers to.</param>
		/// <returns>A Response object containing the Response.</returns>
	    public Task<Response<CADErrorResponseMessage>> CADError( string code, string description, CompositeMessage message )
		{
			return m_cadfusionMessageSendingService.SendMessage<CADErrorResponseMessage>( new CADErrorMessage {Code = code, Description = description, Message = message} );
		}

	    /// <summary>
        /// Requests that Resources be dispatched for an incident.
        /// </summary>
        /// <param name="request">The resource request.</param>
        /// <returns>A Response object containing the Response.</returns>
        public Task<Response<ResourceRequestMessage>> RequestResource( ResourceRequest request )
        {
            return m_cadfusionMessageSendingService.SendMessage<ResourceRequestMessage>( new ResourceRequestMessage{ ResourceRequest = request} );
        }

        /// <summary>
        /// Respond to a resourceRequest
        /// </summary>
        /// <param name="request">The resource request being answered.</param>
        /// <returns>A Response object containing the Response.</returns>
        public Task<Response<ResourceRequestResponseMessage>> RespondToResourceRequest(ResourceRequest request)
		{
			return m_cadfusionMessageSendingService.SendMessage<ResourceRequestResponseMessage>( new ResourceRequestResponseMessage {ResourceRequest = request} );
		}

		/// <summary>
		/// Send a RefreshEnd message for the given refresh.
		/// </summary>
		/// <param name="refreshId">The id of the refresh to end.</param>
		/// <returns>A Response object containing the Response.</returns>
		public Task<Response<RefreshEndResponseMessage>> RefreshEnd( string refreshId ) 
		{
			// RefreshEnd goes through SendRefreshEnd rather than SendMessage, so the sending state
			// can treat it as the end of a refresh.
			return m_cadfusionMessageSendingService.SendRefreshEnd( new RefreshEndMessage{ RefreshId = refreshId } );
		}

	    /// <summary>
	    /// Send the given RefreshEnd message.
	    /// </summary>
	    /// <param name="refreshEndMessage">The RefreshEnd message to send.</param>
	    /// <returns>A Response object containing the Response.</returns>
	    public Task<Response<RefreshEndResponseMessage>> RefreshEnd( RefreshEndMessage refreshEndMessage )
		{
			return m_cadfusionMessageSendingService.SendRefreshEnd( refreshEndMessage );
		}

		/// <summary>
		/// Send a TransferCall message.
		/// </summary>
		/// <param name="message">The TransferCall message to send.</param>
		/// <returns>A Response object containing the Response.</returns>
	    public Task<Response<TransferCallResponseMessage>> TransferCall(TransferCallMessage message)
	    {
		    return m_cadfusionMessageSendingService.SendMessage<TransferCallResponseMessage>(message);
	    }

		/// <summary>
		/// Send several messages as one composite message.
		/// </summary>
		/// <param name="messages">The messages to send.</param>
		/// <returns>A Response object containing the Response.</returns>
	    public Task<Response<CompositeResponseMessage>> CompositeRequest(CADfusionMessage[] messages)
	    {
			// The array is wrapped as given into one composite message. Its length and elements
			// are not checked here.
			return m_cadfusionMessageSendingService.SendMessage<CompositeResponseMessage>( new CompositeMessage { Messages = messages} );
	    }

	    /// <summary>
	    /// Send a full refresh of the given calls and units.
	    /// </summary>
	    /// <param name="calls">The calls to include in the refresh.</param>
	    /// <param name="units">The units to include in the refresh.</param>
		/// <param name="reference">An optional reference object for the exchange.</param>
	    /// <returns>A Response object containing the RefreshEnd Response.</returns>
	    public Task<Response<RefreshEndResponseMessage>> SendRefresh( System.Collections.Generic.List<CADCall> calls, System.Collections.Generic.List<CADUnit> units, MessageExchangeReference reference = null )
	    {
			return m_cadfusionMessageSendingService.SendRefresh( calls, units, reference );
	    }

        #region Logging

	    /// <summary>
	    /// Forwards to the connection without a MessageExchangeReference.
	    /// </summary>
	    void ICanLogMessage.Log( LogMessageSeverity severity, string message, Exception ex )
        {
            m_cadfusionConnection.Log(severity, message, ex);
        }

        /// <summary>
        /// This will log the request provided in the CADfusionClient provided in IOutboundConnection
        /// </summary>
        /// <param name="severity">The severity of the message.</param>
        /// <param name="message">The message to log.</param>
        /// <param name="ex">An optional exception to log.</param>
        /// <param name="reference">An optional reference object that will be included with the logged message.</param>
        public void Log(LogMessageSeverity severity, string message, Exception ex, MessageExchangeReference reference)
        {
            m_cadfusionConnection.Log(severity, message, ex, reference);
        }

	    #endregion Logging

        /// <summary>
        /// Finalize operations before the adapter goes down.
        /// </summary>
        public void Dispose()
        {
	        // Both services are disposed, including ones the caller supplied. The connection and
	        // the sending service are left to whoever created them.
	        Dispose( true );
	        GC.SuppressFinalize( this );
        }
	    /// <summary>
	    /// Each field is nulled after disposal, so a second Dispose call skips it.
	    /// </summary>
	    private void Dispose( bool disposing )
	    {
		    if ( disposing )
		    {
				if ( m_cadFusionMessageService != null )
				{
					m_cadFusionMessageService.Dispose();
					// ReSharper disable once RedundantAssignment
					m_cadFusionMessageService = null;
				}

				if ( m_cadFusionRefreshService != null )
				{
					m_cadFusionRefreshService.Dispose();
					// ReSharper disable once RedundantAssignment
					m_cadFusionRefreshService = null;
				}
			}
	    }

	    /// <summary>
	    /// Chunk size for both default aggregators. It must stay a field initializer, or it will
	    /// not be set when the constructor body reads it.
	    /// </summary>
	    private int m_chunkSize = 20;
	}
}
