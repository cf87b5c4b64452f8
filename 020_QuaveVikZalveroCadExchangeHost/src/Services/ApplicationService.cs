namespace QuaveVik.Zalvero.CadExchange.Host.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using QuaveVik.Zalvero.CadExchange.Host.Services.Interfaces;
    using QuaveVik.Zalvero.State.Generic.WeakEvents;
    using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

    /// <summary>
    /// The service for the application presenter.
    /// </summary>
    public class ApplicationService : IApplicationService, IEventBoardSubscriber
    {
        private readonly EventBoard _eventBoard;
        private bool _traceOn;

        /// <summary>
        /// Initializes a new instance of the ApplicationService class.
        /// </summary>
        /// <param name="eventBoard">The event board.</param>
        public ApplicationService(EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
        }

        /// <summary>
        /// Set up the event to process the on posted event when trace is on.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Other event types posted to this subscriber are ignored.
            if (e is QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs)
            {
                OnTraceOn(sender, (QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs)e);
            }
        }

        /// <summary>
        /// The on trace on event.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        protected void OnTraceOn(object sender, State.Generic.TraceListener.EventArgs.TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Gets the polling interval.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="configFile">The xml document.</param>
        /// <returns>The polling interval</returns>
        public int GetPollingInterval(string key, List<XElement> configFile)
        {
            // Any failure falls back to 3000: no matching ApplicationSetting, more than one with
            // this ID, any element without an ID attribute, a missing Value attribute, or a value
            // that is not a whole number.
            try
            {
                // Elements reads the ApplicationSetting children of every element in the list, and
                // the ID match is exact and case-sensitive. Convert.ToInt32 accepts any value in
                // the int range that the method returns.
                return Convert.ToInt32((from e in configFile.Elements("ApplicationSetting")
                                        where e.Attribute("ID").Value.Equals(key)
                                        select e).Single().Attribute("Value").Value);
            }
            catch
            {
                return 3000;
            }
        }

        /// <summary>
        /// Gets the initialize interval.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="configFile">The xml document.</param>
        /// <returns>The initialize interval</returns>
        public int GetInitializeInterval(string key, List<XElement> configFile)
        {
            // Same lookup as GetPollingInterval; any failure yields 10.
            try
            {
                return Convert.ToInt32((from e in configFile.Elements("ApplicationSetting")
                                        where e.Attribute("ID").Value.Equals(key)
                                        select e).Single().Attribute("Value").Value);
            }
            catch
            {
                return 10;
            }
        }

        /// <summary>
        /// Gets the login id.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="configFile">The xml document.</param>
        /// <returns>The login id</returns>
        public string GetLoginID(string key, List<XElement> configFile)
        {
            // A missing, duplicated or unreadable key returns an empty string, so callers cannot
            // tell an absent setting from one stored as empty.
            try
            {
                return (from e in configFile.Elements("ApplicationSetting")
                        where e.Attribute("ID").Value.Equals(key)
                        select e).Single().Attribute("Value").Value;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the MPS data directory.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="configFile">The xml document.</param>
        /// <returns>The MPS data directory</returns>
        public string GetMpsDataDirectory(string key, List<XElement> configFile)
        {
            // Same lookup and empty-string fallback as GetLoginID.
            try
            {
                return (from e in configFile.Elements("ApplicationSetting")
                        where e.Attribute("ID").Value.Equals(key)
                        select e).Single().Attribute("Value").Value;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the dependent file directory.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="configFile">The xml document.</param>
        /// <returns>The dependent file directory</returns>
        public string GetDepFileDirectory(string key, List<XElement> configFile)
        {
            try
            {
                return (from e in configFile.Elements("ApplicationSetting")
                        where e.Attribute("ID").Value.Equals(key)
                        select e).Single().Attribute("Value").Value;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the executable file directory.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="configFile">The xml document.</param>
        /// <returns>The executable file directory</returns>
        public string GetExeFileDirectory(string key, List<XElement> configFile)
        {
            try
            {
                return (from e in configFile.Elements("ApplicationSetting")
                        where e.Attribute("ID").Value.Equals(key)
                        select e).Single().Attribute("Value").Value;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// The get auto start.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="configFile">The xml document.</param>
        /// <returns>The auto start</returns>
        public bool GetAutoStart(string key, List<XElement> configFile)
        {
            try
            {
                // bool.Parse accepts only True or False, in any case and with surrounding
                // whitespace; "1" or "yes" throws, so the switch reads as false, the same as a
                // missing or duplicated key.
                return bool.Parse((from e in configFile.Elements("ApplicationSetting")
                                   where e.Attribute("ID").Value.Equals(key)
                                   select e).Single().Attribute("Value").Value);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The get debug.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="configFile">The xml document.</param>
        /// <returns>The debug switch</returns>
        public bool GetDebug(string key, List<XElement> configFile)
        {
            try
            {
                // Same parsing rule as GetAutoStart: anything but True or False reads as false.
                return bool.Parse((from e in configFile.Elements("ApplicationSetting")
                                   where e.Attribute("ID").Value.Equals(key)
                                   select e).Single().Attribute("Value").Value);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the default config file.
        /// </summary>
        /// <param name="key">The key name.</param>
        /// <param name="configFile">The xml document.</param>
        /// <returns>The default config file</returns>
        public string GetDefaultConfigFile(string key, List<XElement> configFile)
        {
            try
            {
                return (from e in configFile.Elements("ApplicationSetting")
                        where e.Attribute("ID").Value.Equals(key)
                        select e).Single().Attribute("Value").Value;
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
