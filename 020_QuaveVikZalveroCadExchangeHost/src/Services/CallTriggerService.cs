/*
 * Reads and writes the per-export call trigger flags, kept as CallTrigger elements with ID and
 * Value attributes in configuration XML. The service registers on the event board at construction
 * and only records trace-on notices. GetCallTrigger looks up one flag by ID and falls back to
 * false on any failure. SaveCallTriggers copies every flag from a CallTriggerModel into the
 * matching elements and adds the CallProtocols element when it is absent. It then passes the
 * edited list with the export ID to the ConfigurationManager, and any error is shown to the user
 * in a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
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
    public class CallTriggerService : ICallTriggerService,IEventBoardSubscriber
    {
        private EventBoard _eventBoard;
        private bool _traceOn;
        public CallTriggerService(EventBoard eventBoard)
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

        public bool GetCallTrigger(string key, List<XElement> configFile)
        {
            try
            {
                // Only direct CallTrigger children of the listed elements are searched. The match
                // must be unique and its Value must parse as a bool, case-insensitive "true" or
                // "false". No match, several matches, a missing attribute or any other text
                // throws, and the catch returns false.
                return Boolean.Parse(configFile.Elements("CallTrigger").Where(e => e.Attribute("ID").Value.Equals(key)).Single().Attribute("Value").Value);
            }
            catch (Exception)
            {
                return false;
            }
        }


        public void SaveCallTriggers(CallTriggerModel callTriggerModel, ConfigurationManager configManager, List<XElement> callTriggerSettings, string exportID)
        {

            try
            {
                // Unlike GetCallTrigger, Descendants finds CallTrigger elements at any depth. Each
                // of these IDs must occur exactly once, or Single throws and the catch shows a
                // message. Flags set before the throw stay changed in the in-memory XML, but
                // SetCallTriggers is not reached. A bool written through SetValue is stored as
                // lowercase "true" or "false", which Boolean.Parse reads back.
                callTriggerSettings.Descendants("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallCreated")).Select(e => e.Attribute("Value")).Single().SetValue(callTriggerModel.CallCreated);
                callTriggerSettings.Descendants("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallGeneral")).Select(e => e.Attribute("Value")).Single().SetValue(callTriggerModel.CallGeneral);
                callTriggerSettings.Descendants("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallLocation")).Select(e => e.Attribute("Value")).Single().SetValue(callTriggerModel.CallLocation);
                callTriggerSettings.Descendants("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallParties")).Select(e => e.Attribute("Value")).Single().SetValue(callTriggerModel.CallParties);
                callTriggerSettings.Descendants("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallVehicles")).Select(e => e.Attribute("Value")).Single().SetValue(callTriggerModel.CallVehicles);
                callTriggerSettings.Descendants("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallNarrative")).Select(e => e.Attribute("Value")).Single().SetValue(callTriggerModel.CallNarrative);
                callTriggerSettings.Descendants("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallEMD")).Select(e => e.Attribute("Value")).Single().SetValue(callTriggerModel.CallEMD);
                // CallProtocols is the one flag that may be missing. When no element has that ID,
                // a new CallTrigger carrying the value is added as a child of the first list entry
                // instead of failing.
                var protocols = callTriggerSettings.Descendants("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallProtocols"));
                if (protocols.Select(e => e.Attribute("Value")).Count() > 0)
                {
                    protocols.Select(e => e.Attribute("Value")).Single().SetValue(callTriggerModel.CallProtocols);
                }
                else
                {
                    callTriggerSettings.FirstOrDefault().Add(new XElement("CallTrigger", new XAttribute("Value", callTriggerModel.CallProtocols), new XAttribute("ID", "CallProtocols")));
                }
                callTriggerSettings.Descendants("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallLocationChanges")).Select(e => e.Attribute("Value")).Single().SetValue(callTriggerModel.CallLocationChanges);
                callTriggerSettings.Descendants("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallCases")).Select(e => e.Attribute("Value")).Single().SetValue(callTriggerModel.CallCases);
                callTriggerSettings.Descendants("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallClose")).Select(e => e.Attribute("Value")).Single().SetValue(callTriggerModel.CallClose);
                callTriggerSettings.Descendants("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallPartyNumbers")).Select(e => e.Attribute("Value")).Single().SetValue(callTriggerModel.CallPartyNumbers);
                // Saving runs only after every flag above has been written, so the manager
                // receives the fully updated list.
                configManager.SetCallTriggers(callTriggerSettings, exportID);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error saving Call Triggers to config file. Error-" + ex.ToString());
            }

        }
      
    }
}
