/*
 * Wraps a WCF security service proxy. The proxy is created through the injected factory at
 * construction and rebuilt five seconds after its channel faults or closes. StartProxy stops the
 * timer, clears the reconnect flag, aborts and unhooks any old proxy, then creates and pings a new
 * one. The Opened, Faulted and Closed handlers share _isInReconnect and the timer, so a burst of
 * channel events schedules a single rebuild. GetUserCredential calls the service only while the
 * proxy is Created or Opened, and returns null in every other case or on any exception.
 */
using System;
using System.ServiceModel;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Events;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.SecurityServiceProxy;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Security;
using QuaveVik.Zalvero.Mail.MailBLClient.WcfClient;
using System.Timers;

namespace QuaveVik.Zalvero.Mail.MailBLClient.Business
{
	/// <summary>
	/// SecurityBusiness
	/// </summary>
	public class SecurityBusiness : ISecurityBusiness, IDisposable
    {
        #region Fields

        private IWcfProxyFactory _proxyFactory;
        private SecurityServiceContractClient _proxy;
        /// <summary>
        /// Set while a rebuild is pending, so that further Faulted or Closed events do not arm the
        /// timer again.
        /// </summary>
        private bool _isInReconnect = false;
        /// <summary>
        /// Fires 5000 ms after being enabled and keeps firing until disabled; StartProxy disables
        /// it first thing, so each elapse performs one rebuild.
        /// </summary>
        private System.Timers.Timer _reconnectTimer = new System.Timers.Timer(5000);


        #endregion

        #region Constructor

        public SecurityBusiness(IWcfProxyFactory proxyFactory)
        {
            // Hooked before the first StartProxy, so a fault raised by that first proxy can
            // already schedule a rebuild.
            _reconnectTimer.Elapsed += OnProxyReconnectTimerElapsed;
            
            // With a null factory no proxy exists and no reconnect is ever scheduled;
            // GetUserCredential then fails inside its try and returns null.
            if (proxyFactory != null)
            {
                _proxyFactory = proxyFactory;
                StartProxy();
            }
        }


        #endregion

        #region ISecurityBusiness Members

        /// <summary>
        /// The accessors discard subscribers, so handlers added to ProxyError are never stored or
        /// invoked.
        /// </summary>
        public event ProxyErrorEventHandler ProxyError
        {
            add { }
            remove { }
        }

        #endregion
	
        #region Wcf Proxy Methods

        private void CreateProxy()
        {
            _proxy = _proxyFactory.newSecurityProxy();

            ((ICommunicationObject)_proxy).Opened += OnProxyOpened;
            ((ICommunicationObject)_proxy).Faulted += OnProxyFaulted;
            ((ICommunicationObject)_proxy).Closed += OnProxyClosed;
        }

        private void OpenProxy()
        {
            // Only a freshly created channel is pinged, and the first call opens it implicitly.
            // Any exception is swallowed, so recovery depends on the proxy's own Faulted or Closed
            // events.
            if (_proxy.State == CommunicationState.Created)
            {
                try
                {
                    _proxy.Ping();
                }
                catch 
                {
                }
            }
        }

        private void CloseProxy()
        {
            // The handlers are removed before Abort because aborting moves the channel to Closed,
            // and OnProxyClosed would otherwise schedule another rebuild.
            if (_proxy != null)
            {
                ((ICommunicationObject)_proxy).Opened -= OnProxyOpened;
                ((ICommunicationObject)_proxy).Faulted -= OnProxyFaulted;
                ((ICommunicationObject)_proxy).Closed -= OnProxyClosed;
                _proxy.Abort(); // Can't call Close as it will throw a timeout exception; the wrong state, generally.
                if (_proxy != null)
                {
                    _proxy = null;
                }
            }
        }

        private void StartProxy()
        {
            // The timer and the flag are reset before the new proxy exists, so events from the new
            // channel can arm a fresh reconnect.
            _reconnectTimer.Enabled = false;
            _isInReconnect = false;
            CloseProxy();
            CreateProxy();
            OpenProxy();
        }

        private void StopProxy()
        {
            CloseProxy();
        }

        protected void OnProxyOpened(object sender, EventArgs e)
        {
            // A successful open cancels any rebuild that is still pending.
            _isInReconnect = false;
            _reconnectTimer.Enabled = false;
        }

        protected void OnProxyClosed(object sender, EventArgs e)
        {
            // The guard lets only the first Closed or Faulted event of a burst enable the timer.
            if (!_isInReconnect)
            {
                _isInReconnect = true;
                _reconnectTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Starts the reconnect timer, which replaces the faulted proxy via <see cref="StartProxy()"/>.
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        protected void OnProxyFaulted(object sender, EventArgs e)
        {
            if (!_isInReconnect)
            {
                _isInReconnect = true;
                _reconnectTimer.Enabled = true;
            }
        }

        /// <summary>
        /// This does the actual reconnecting to the WCF proxy by calling <see cref="StartProxy()"/>.
        /// At this point, the proxy is in a Faulted state, so we need to ensure we get 
        /// a new one. Otherwise, we'll get the System.ServiceModel.CommunicationState.Faulted message 
        /// </summary>
        /// <param name="sender">Not Used.</param>
        /// <param name="e">Not Used.</param>
        private void OnProxyReconnectTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so the rebuild runs off
            // the caller's thread.
            StartProxy();
        }

        #endregion

        #region ISecurityBusiness Members


        public CredentialUIModel GetUserCredential(string userName, string password, string system, string exePath, string agency)
        {
            CredentialUIModel credential = null;
            try
            {
                // In Faulted, Closing or Closed states the service is not called and null is
                // returned.
                if (_proxy.State == CommunicationState.Created ||
                    _proxy.State == CommunicationState.Opened)
                {
                    credential = new CredentialUIModel(_proxy.GetUserCredential(userName, password, system, exePath, agency));
                }
            }
            catch (Exception)
            {
            }
            
            // Null here means no call was made, the call threw, or the proxy was never created.
            return credential;
        }

        #endregion
        #region IDisposable Members

        public void Dispose()
        {
            // Detached first so that a pending elapse cannot rebuild the proxy while it is being
            // torn down.
            _reconnectTimer.Elapsed -= OnProxyReconnectTimerElapsed;
            _reconnectTimer.Dispose();
            if (_proxy != null)
            {
                StopProxy();
            }
        }

        #endregion
    }
}
