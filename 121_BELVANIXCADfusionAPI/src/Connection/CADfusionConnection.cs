using System;
using BELVANIX.REST;
using BELVANIX.REST.Models;
using BELVANIX.REST.Utility;

namespace BELVANIX.CADfusion.API.Connection
{
	/// <summary>
	/// Concrete implementation
	/// </summary>
	public class CADfusionConnection : ICADfusionConnection, IOutboundConnection
	{
		private readonly IHeartbeatManager m_heartbeatManager;
		private readonly ICADfusionClient m_cadfusion;

		private bool m_needRefresh;
		private bool m_connected;
		private bool m_refreshing;

		/// <summary>
		/// These events are private and exposed only through explicit IOutboundConnection
		/// implementations, so they can only be subscribed through that interface.
		/// </summary>
		private event EventHandler<EventArgs<bool>> NeedRefreshChanged;

		event EventHandler<EventArgs<bool>> IOutboundConnection.NeedRefreshChanged
		{
			add { NeedRefreshChanged += value; }
			remove { NeedRefreshChanged -= value; }
		}

		private event EventHandler<EventArgs<bool>> RefreshingChanged;

		event EventHandler<EventArgs<bool>> IOutboundConnection.RefreshingChanged
		{
			add { RefreshingChanged += value; }
			remove { RefreshingChanged -= value; }
		}

		/// <summary>
		/// This is a helper property that will give you access to the CADfusionClient specified in the constructor.
		/// </summary>
		public ICADfusionClient CADfusionClient
		{
			get
			{
				return m_cadfusion;
			}
		}

		bool IOutboundConnection.NeedRefresh
		{
			get
			{
				return m_needRefresh;
			}
			set
			{
				// NeedRefreshChanged fires only when the value actually changes; assigning the
				// same value is silent.
				var oldneedrefresh = m_needRefresh;
				m_needRefresh = value;

				if (oldneedrefresh != value)
				{
					NeedRefreshChanged.InvokeEvent(this, new EventArgs<bool>(value));
				}
			}
		}

		bool IOutboundConnection.Connected
		{
			get { return m_connected; }
		}

		/// <summary>
		/// OnConnected and OnDisconnected fire only on a transition. m_connected starts false, so
		/// the first Online state raises OnConnected.
		/// </summary>
		private void SetConnected(bool value)
		{
			var oldconnected = m_connected;
			m_connected = value;
			if (oldconnected != value)
			{
				if (value)
				{
					OnConnected.InvokeEvent(this, EventArgs.Empty);
				}
				else
				{
					OnDisconnected.InvokeEvent(this, EventArgs.Empty);
				}

			}
		}

		bool IOutboundConnection.Refreshing
		{
			get
			{
				return m_refreshing;
			}
			set
			{
				var oldrefreshing = m_refreshing;
				m_refreshing = value;

				if (oldrefreshing != value)
				{
					RefreshingChanged.InvokeEvent(this, new EventArgs<bool>(value));
				}
			}
		}

		/// <summary>
		/// The connection has been established.
		/// </summary>
		public event EventHandler OnConnected;
		/// <summary>
		/// The connection has been broken.
		/// </summary>
		public event EventHandler OnDisconnected;

		/// <summary>
		/// Our Concrete implementation of the ICADfusionConnection interface.
		/// </summary>
		/// <param name="cadfusionClient">The ICADfusionClient object that provides the base connection url and logger.</param>
		/// <param name="heartbeatManager">Manages the hearbeats</param>
		public CADfusionConnection( ICADfusionClient cadfusionClient, IHeartbeatManager heartbeatManager )
		{
			m_cadfusion = cadfusionClient;
			// The connection starts out needing a refresh. This is set in the constructor, before
			// any handler can be attached to NeedRefreshChanged.
			m_heartbeatManager = heartbeatManager;
			((IOutboundConnection)this).NeedRefresh = true;

			// The handler is subscribed before the current status is read, so a change raised
			// after that read still reaches UpdateConnectionStatus.
			m_heartbeatManager.OnConnectionStateChanged += HeartbeatManagerOnConnectionStateChanged;
			((ICADfusionConnection)(this)).UpdateConnectionStatus( m_heartbeatManager.ConnectionStatus );

			// Heartbeats are switched on and started only after state tracking is wired up.
			m_heartbeatManager.SetStatus( HeartbeatStatus.On );
			m_heartbeatManager.Start();
		}

		/// <summary>
		/// update our connected state
		/// </summary>
		/// <param name="sender">The heartbeat manager.</param>
		/// <param name="connectionStateChangedEventArgs">The new connection state.</param>
		private void HeartbeatManagerOnConnectionStateChanged( object sender, ConnectionStateChangedEventArgs connectionStateChangedEventArgs )
		{
			((ICADfusionConnection)(this)).UpdateConnectionStatus( connectionStateChangedEventArgs.State );
		}

		void ICADfusionConnection.UpdateConnectionStatus( ConnectionState newState )
		{
			// Only ConnectionState.Online counts as connected; every other state is treated as
			// disconnected.
			var newconnected = newState == ConnectionState.Online;

			// SetConnected fires the proper event if this was a change.
			SetConnected( newconnected );
		}

        /// <summary>
        /// Clean up our resources.
        /// </summary>
        public void Dispose()
        {
	        Dispose( true );
	        GC.SuppressFinalize( this );
        }

	    private void Dispose( bool disposing )
	    {
			// The handler is removed before heartbeats are switched off, so a state change raised
			// while stopping does not update this connection.
			if ( disposing && m_heartbeatManager != null)
			{
				m_heartbeatManager.OnConnectionStateChanged -= HeartbeatManagerOnConnectionStateChanged;
				m_heartbeatManager.SetStatus( HeartbeatStatus.Off );
			}
	    }

	    void ICanLogMessage.Log( LogMessageSeverity severity, string message, Exception ex )
	    {
		    m_cadfusion.Log(severity, message, ex);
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
			m_cadfusion.Log(severity, message, ex, reference);
        }
	}
}
