using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using QuaveVik.Zalvero.CadExchange.Host.Managers;
using QuaveVik.Zalvero.CadExchange.Host.Models;
using QuaveVik.Zalvero.CadExchange.Host.Services.Interfaces;
using QuaveVik.Zalvero.State.Generic.WeakEvents;

namespace QuaveVik.Zalvero.CadExchange.Host.Services
{
    /// <summary>
    /// Reads and writes the ResponderTrigger elements (ID, Value) that decide which responder
    /// changes, and which responder types, cause an export.
    /// </summary>
    public class ResponderTriggerService : IResponderTriggerService
    {
        private EventBoard _eventBoard;
        public ResponderTriggerService(EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
        }

        /// <summary>
        /// False when the trigger is absent or duplicated or its Value is not a boolean string.
        /// </summary>
        public bool GetResponderTrigger(string key, List<XElement> configFile)
        {
            try
            {
                return Boolean.Parse(configFile.Elements("ResponderTrigger").Where(e => e.Attribute("ID").Value.Equals(key)).Single().Attribute("Value").Value);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void SaveResponderTriggers(ResponderTriggerModel model, ConfigurationManager configManager, List<XElement> responderTriggerSettings, string exportID)
        {
            var values = new Dictionary<string, bool>
            {
                { "ResponderDispatch", model.ResponderDispatch }, { "ResponderEnroute", model.ResponderEnroute },
                { "ResponderArrive", model.ResponderArrive }, { "ResponderClear", model.ResponderClear },
                { "ResponderArriveAtHospital", model.ResponderArriveAtHospital }, { "ResponderClearFromHospital", model.ResponderClearFromHospital },
                { "ResponderPutBackInQuarters", model.ResponderPutBackInQuarters }, { "ResponderPutBackInService", model.ResponderPutBackInService },
                { "ResponderEMS", model.EMSResponder }, { "ResponderFIRE", model.FIREResponder }, { "ResponderPOLICE", model.POLICEResponder }
            };
            try
            {
                foreach (var value in values)
                {
                    responderTriggerSettings.Descendants("ResponderTrigger").Where(e => e.Attribute("ID").Value.Equals(value.Key)).Select(e => e.Attribute("Value")).Single().SetValue(value.Value);
                }
                configManager.SetResponderTriggers(responderTriggerSettings, exportID);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error saving Responder Triggers to config file. Error-" + ex.ToString());
            }
        }
    }
}
