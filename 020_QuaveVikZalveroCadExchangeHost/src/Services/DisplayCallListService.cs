/*
 * Reads and writes the DisplayCallList application setting, kept as an ApplicationSetting element
 * with ID and Value attributes. The service registers on the event board at construction and only
 * records trace-on notices. The save path updates the in-memory XML and then passes it to the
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
    public class DisplayCallListService : IDisplayCallListService, IEventBoardSubscriber
    {
        private EventBoard _eventBoard;
        private bool _traceOn;
        public DisplayCallListService(EventBoard eventBoard)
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
        public bool GetDisplayCallList(string key, List<XElement> configFile)
        {
            // Searches direct ApplicationSetting children for a unique ID match. There is no try
            // block, so a missing or duplicate setting or a non-boolean value throws to the caller
            // instead of returning false.
            return Boolean.Parse(configFile.Elements("ApplicationSetting").Where(e => e.Attribute("ID").Value.Equals(key)).Single().Attribute("Value").Value);
        }
        public void SaveDisplayCallList(DisplayCallListModel displayCallListModel, ConfigurationManager configManager, List<XElement> interfaceSettings)
        {
            try
            {
                // Any failure here, such as no DisplayCallList element, is swallowed, and
                // SetApplicationSettings is then not called.
                interfaceSettings.Descendants("ApplicationSetting").Where(e => e.Attribute("ID").Value.Equals("DisplayCallList")).Select(e => e.Attribute("Value")).Single().SetValue(displayCallListModel.DisplayCallList);
                configManager.SetApplicationSettings(interfaceSettings);

            }
            catch
            {
            }
        }
    }
}
