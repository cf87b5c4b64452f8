/*
 * Reads and writes the DisplayMessage application setting, kept as an ApplicationSetting element
 * with ID and Value attributes. The service registers on the event board at construction and only
 * records trace-on notices. Saving updates the in-memory XML before passing it to the
 * ConfigurationManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using QuaveVik.Zalvero.CadExchange.Host.Common.Enumerations;
using QuaveVik.Zalvero.CadExchange.Host.Managers;
using QuaveVik.Zalvero.CadExchange.Host.Models;
using QuaveVik.Zalvero.CadExchange.Host.Services.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Services
{
    public class DisplayMessageService : IDisplayMessageService, IEventBoardSubscriber
    {
        private EventBoard _eventBoard;
        private bool _traceOn;
        public DisplayMessageService(EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
        }
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs) OnTraceOn(sender, (TraceOnEventArgs)e);
        }
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        public bool GetDisplayMessage(string key, List<XElement> configFile)
        {
            try
            {
                // Needs exactly one direct ApplicationSetting child with this ID whose Value
                // parses as a bool. A missing or repeated setting, a missing attribute or other
                // text makes the catch return false.
                return Boolean.Parse(configFile.Elements("ApplicationSetting").Where(e => e.Attribute("ID").Value.Equals(key)).Single().Attribute("Value").Value);
            }
            catch 
            {
                return false;
            }
        }
        public void SaveDisplayMessage(DisplayMessageModel displayMessageModel, ConfigurationManager configManager, List<XElement> interfaceSettings)
        {
            try
            {
                // Descendants matches at any depth, and the ID must be unique. On any failure the
                // exception is swallowed and SetApplicationSettings is skipped, so nothing is
                // persisted and the caller is not told.
                interfaceSettings.Descendants("ApplicationSetting").Where(e => e.Attribute("ID").Value.Equals("DisplayMessage")).Select(e => e.Attribute("Value")).Single().SetValue(displayMessageModel.DisplayMessage);
                configManager.SetApplicationSettings(interfaceSettings);
            }
            catch
            {
            }
        }

    }
}
