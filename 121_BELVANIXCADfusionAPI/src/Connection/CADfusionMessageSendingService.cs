/*
 * Sends every message, refresh and refresh-end request through a state object. Each public send
 * method takes one lock, hands the request to the current IMessageServiceState and stores the
 * state it returns as the new current state. The same method also passes back the caller's task
 * through an out parameter. Message-failed, refresh-failed and refresh-succeeded events from the
 * two services drive transitions under that same lock, so callback transitions and caller
 * transitions never interleave. The first state is a ReadyState built from the constructor
 * arguments.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST;
using BELVANIX.REST.Models;

namespace BELVANIX.CADfusion.API.Connection
{
	public class CADfusionMessageSendingService : ICADfusionMessageSendingService
	{
		private readonly ICADfusionRefreshService m_refreshService;
		private readonly ICADfusionMessageService m_messageService;
		private IMessageServiceState MessageServiceState { get; set; }

		private readonly Object m_stateLock = new object();

		/// <summary>
		/// All four reference arguments are required and are checked before any event handler is
		/// attached. refreshOnFailedMessage defaults to true here, but the adapter always passes
		/// its own value, which defaults to false.
		/// </summary>
		public CADfusionMessageSendingService( ICADfusionRefreshService refreshService,
			ICADfusionMessageService messageService,
			ICanLogMessage logger,
			Action fireRefreshRequested,
			bool refreshOnFailedMessage = true )
		{
			if ( refreshService == null )
			{
				throw new ArgumentNullException("refreshService");
			}

			if ( messageService == null )
			{
				throw new ArgumentNullException("messageService");
			}

			if ( fireRefreshRequested == null )
			{
				throw new ArgumentNullException("fireRefreshRequested");
			}

			if (logger == null )
			{
				throw new ArgumentNullException( "logger" );
			}

			m_refreshService = refreshService;
			m_messageService = messageService;
			m_refreshService.RefreshSentSuccessfully += RefreshServiceOnRefreshSentSuccessfully;
			m_refreshService.RefreshFailed += RefreshServiceOnRefreshFailed;
			m_messageService.MessageFailed += MessageServiceOnMessageFailed;

			// The first state is published under the lock that every later read and transition
			// uses.
			lock ( m_stateLock )
			{
				MessageServiceState = new ReadyState( refreshService, messageService, logger, fireRefreshRequested, refreshOnFailedMessage );
			}
		}

		private void MessageServiceOnMessageFailed( object sender, EventArgs eventArgs )
		{
			lock ( m_stateLock )
			{
				// The current state decides what a failed message leads to. Its return value
				// replaces it, whether that is the same state or a different one.
				MessageServiceState = MessageServiceState.MessageFailed();
			}
		}

		private void RefreshServiceOnRefreshFailed( object sender, EventArgs e )
		{
			lock ( m_stateLock )
			{
				MessageServiceState = MessageServiceState.RefreshFailed();
			}
		}

		private void RefreshServiceOnRefreshSentSuccessfully( object sender, EventArgs eventArgs )
		{
			lock ( m_stateLock )
			{
				MessageServiceState = MessageServiceState.RefreshCompletedSuccessfully();
			}
		}

		public Task<Response<RefreshEndResponseMessage>> SendRefresh( List<CADCall> calls, List<CADUnit> units,
			MessageExchangeReference reference )
		{
			Task<Response<RefreshEndResponseMessage>> task;
			lock ( m_stateLock )
			{
				// The state produces both the caller's task and its own successor inside the lock.
				// The task is only returned after the lock is released, so the caller never awaits
				// while holding m_stateLock.
				MessageServiceState = MessageServiceState.SendRefresh( calls, units, reference, out task );
			}

			return task;
		}

		public Task<Response<T>> SendRefreshMessage<T>(CADfusionMessage message) where T : CADfusionMessage
		{
			Task<Response<T>> task;
			lock ( m_stateLock )
			{
				MessageServiceState = MessageServiceState.SendRefreshMessage<T>( message, out task );
			}

			return task;
		}

		public Task<Response<RefreshEndResponseMessage>> SendRefreshEnd(RefreshEndMessage message)
		{
			Task<Response<RefreshEndResponseMessage>> task;
			lock (m_stateLock)
			{
				MessageServiceState = MessageServiceState.SendRefreshEnd( message, out task);
			}
			return task;
		}

		public Task<Response<T>> SendMessage<T>(CADfusionMessage message) where T : CADfusionMessage
		{
			Task<Response<T>> task;
			lock (m_stateLock)
			{
				MessageServiceState = MessageServiceState.SendMessage<T>(message, out task);
			}
			return task;
		}

		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}
		/// <summary>
		/// This only detaches the handlers attached in the constructor. It does not dispose either
		/// service; the adapter disposes the message and refresh services itself.
		/// </summary>
		private void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( m_refreshService != null )
				{
					m_refreshService.RefreshSentSuccessfully -= RefreshServiceOnRefreshSentSuccessfully;
					m_refreshService.RefreshFailed -= RefreshServiceOnRefreshFailed;
				}

				if ( m_messageService != null )
				{
					m_messageService.MessageFailed -= MessageServiceOnMessageFailed;
				}
			}
		}	
	}
}
