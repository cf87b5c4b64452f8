/*
 * Reads interface-wide options from ApplicationSetting elements matched by their ID attribute and
 * writes a model's values back into those elements. Each getter looks only at ApplicationSetting
 * children of the listed elements. All getters except GetAutoStart and GetDebug turn any lookup or
 * conversion failure into a fixed default instead of throwing. SaveInterfaceSettings updates the
 * settings one at a time, then hands the list to ConfigurationManager, and posts any failure to
 * the EventBoard as an error trace event. Construction subscribes to the board so that
 * TraceOnEventArgs update the trace flag.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Linq;
using QuaveVik.Zalvero.CadExchange.Host.Dialogs;
using QuaveVik.Zalvero.CadExchange.Host.Managers;
using QuaveVik.Zalvero.CadExchange.Host.Models;
using QuaveVik.Zalvero.CadExchange.Host.Services.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Services
{
    public class InterfaceSettingsService : IInterfaceSettingsService, IEventBoardSubscriber
    {
        #region Members

        private EventBoard _eventBoard;
        #endregion

        private bool _traceOn;

        #region Constructors

        public InterfaceSettingsService(EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // Subscribing here means trace toggles arrive from creation onward.
            _eventBoard.AddSubscriber(this);
        }
        #endregion

        /// <summary>
        /// Only TraceOnEventArgs are handled; any other event type posted to the board is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TraceOnEventArgs)
                OnTraceOn(sender, (TraceOnEventArgs)e);
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Falls back to 3000 when the key is missing or duplicated (Single throws), the value is
        /// not numeric, or it is outside Int32 range. For example, "3000x" is not numeric and yields
        /// 3000.
        /// </summary>
        public int GetPollingInterval(string key, List<XElement> configFile)
        {
            try
            {
                return Convert.ToInt32(configFile.Elements("ApplicationSetting").Where(e => e.Attribute("ID").Value.Equals(key)).Single().Attribute("Value").Value);
            }
            catch
            {
                return 3000;
            }
        }

        /// <summary>
        /// Uses the same lookup as GetPollingInterval, but any failure, including a missing entry,
        /// yields 0.
        /// </summary>
        public int GetDispatchDelayInterval(string key, List<XElement> configFile)
        {
            try
            {
                return Convert.ToInt32(configFile.Elements("ApplicationSetting").Where(e => e.Attribute("ID").Value.Equals(key)).Single().Attribute("Value").Value);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Uses the same lookup, but falls back to 10. For example, an empty Value string makes
        /// Convert.ToInt32 throw and gives 10.
        /// </summary>
        public int GetInitializeInterval(string key, List<XElement> configFile)
        {
            try
            {
                return Convert.ToInt32(configFile.Elements("ApplicationSetting").Where(e => e.Attribute("ID").Value.Equals(key)).Single().Attribute("Value").Value);
            }
            catch
            {
                return 10;
            }
        }

        /// <summary>
        /// The string getters return the Value attribute unchanged, without trimming. A missing or
        /// duplicated ID, or an element without a Value attribute, returns an empty string.
        /// </summary>
        public string GetLoginID(string key, List<XElement> configFile)
        {
            try
            {
                return configFile.Elements("ApplicationSetting").Where(e => e.Attribute("ID").Value.Equals(key)).Single().Attribute("Value").Value;
            }
            catch
            {
                return string.Empty;
            }
        }

        public string GetMpsDataDirectory(string key, List<XElement> configFile)
        {
            try
            {
                return configFile.Elements("ApplicationSetting").Where(e => e.Attribute("ID").Value.Equals(key)).Single().Attribute("Value").Value;
            }
            catch
            {
                return string.Empty;
            }
        }

        public string GetDepFileDirectory(string key, List<XElement> configFile)
        {
            try
            {
                return configFile.Elements("ApplicationSetting").Where(e => e.Attribute("ID").Value.Equals(key)).Single().Attribute("Value").Value;
            }
            catch
            {
                return string.Empty;
            }
        }

        public string GetExeFileDirectory(string key, List<XElement> configFile)
        {
            try
            {
                return configFile.Elements("ApplicationSetting").Where(e => e.Attribute("ID").Value.Equals(key)).Single().Attribute("Value").Value;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// This getter has no fallback. Zero or several matches make Single throw, and bool.Parse
        /// throws on anything but true or false, so the caller receives the exception.
        /// </summary>
        public bool GetAutoStart(string key, List<XElement> configFile)
        {
            return bool.Parse(configFile.Elements("ApplicationSetting").Where(e => e.Attribute("ID").Value.Equals(key)).Single().Attribute("Value").Value);
        }

        /// <summary>
        /// Like GetAutoStart, failures propagate to the caller.
        /// </summary>
        public bool GetDebug(string key, List<XElement> configFile)
        {
            return bool.Parse(configFile.Elements("ApplicationSetting").Where(e => e.Attribute("ID").Value.Equals(key)).Single().Attribute("Value").Value);
        }

        /// <summary>
        /// Any failure in the lookup or in parsing returns false, so a missing XsdValidation entry
        /// reads as false.
        /// </summary>
        public bool GetXsdValidation(string key, List<XElement> configFile)
        {
            bool xsdValidate = false;
            try
            {
                XElement settingElement = configFile.Elements("ApplicationSetting").Where(e => e.Attribute("ID").Value.Equals(key)).Single();
                if (settingElement != null)
                    xsdValidate = bool.Parse(settingElement.Attribute("Value").Value);
            }
            catch
            {
                return false;
            }
            return xsdValidate;
        }

        /// <summary>
        /// Uses the same empty-string fallback as the other string getters.
        /// </summary>
        public string GetDefaultConfigFile(string key, List<XElement> configFile)
        {
            try
            {
                return configFile.Elements("ApplicationSetting").Where(e => e.Attribute("ID").Value.Equals(key)).Single().Attribute("Value").Value;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Settings are written in the order shown, and the first failing one stops the rest. A
        /// lookup with zero or several matches makes Single throw, and the catch then posts the
        /// trace event. In that case SetApplicationSettings is not called, although settings
        /// already changed stay changed in the in-memory elements. Descendants searches at any
        /// depth, unlike the getters, which read only direct children.
        /// </summary>
        public void SaveInterfaceSettings(InterfaceSettingsModel interfaceSettingsModel, ConfigurationManager configManager, List<XElement> interfaceSettings)
        {
            try
            {
                interfaceSettings.Descendants("ApplicationSetting")
                    .Where(e => e.Attribute("ID").Value.Equals("UpdateCallQueue"))
                    .Select(e => e.Attribute("Value"))
                    .Single()
                    .SetValue(interfaceSettingsModel.UpdateCallQueue);

                interfaceSettings.Descendants("ApplicationSetting")
                    .Where(e => e.Attribute("ID").Value.Equals("UpdateResponderQueue"))
                    .Select(e => e.Attribute("Value"))
                    .Single()
                    .SetValue(interfaceSettingsModel.UpdateResponderQueue);

                interfaceSettings.Descendants("ApplicationSetting")
                    .Where(e => e.Attribute("ID").Value.Equals("PollingInterval"))
                    .Select(e => e.Attribute("Value"))
                    .Single()
                    .SetValue(interfaceSettingsModel.PollingInterval);

                // DispatchDelayInterval is the only setting that is created when absent rather
                // than required to exist.
                var dispatchDelayInterval =
                        interfaceSettings.Descendants("ApplicationSetting")
                        .Where(e => e.Attribute("ID").Value.Equals("DispatchDelayInterval"));
                // A count above zero does not satisfy Single: two matching entries still throw at
                // the next line.
                if (dispatchDelayInterval.Select(e => e.Attribute("Value")).Count() > 0)
                {
                    dispatchDelayInterval.Select(e => e.Attribute("Value")).Single().SetValue(interfaceSettingsModel.DispatchDelayInterval);
                }
                else
                {
                    // The new element is appended to the first element of the list, whose direct
                    // children the getters read, so GetDispatchDelayInterval finds it afterwards.
                    // An empty list makes FirstOrDefault return null, and the Add then throws into
                    // the catch.
                    interfaceSettings.FirstOrDefault().Add(new XElement("ApplicationSetting", new XAttribute("ID", "DispatchDelayInterval"), new XAttribute("Value", interfaceSettingsModel.DispatchDelayInterval)));
                }

                interfaceSettings.Descendants("ApplicationSetting")
                    .Where(e => e.Attribute("ID").Value.Equals("InitializeInterval"))
                    .Select(e => e.Attribute("Value"))
                    .Single()
                    .SetValue(interfaceSettingsModel.InitializeInterval);

                interfaceSettings.Descendants("ApplicationSetting")
                    .Where(e => e.Attribute("ID").Value.Equals("MpsDataDirectory"))
                    .Select(e => e.Attribute("Value"))
                    .Single()
                    .SetValue(interfaceSettingsModel.MpsDataDirectory);

                interfaceSettings.Descendants("ApplicationSetting")
                    .Where(e => e.Attribute("ID").Value.Equals("DepFileDirectory"))
                    .Select(e => e.Attribute("Value"))
                    .Single()
                    .SetValue(interfaceSettingsModel.DepFileDirectory);

                interfaceSettings.Descendants("ApplicationSetting")
                    .Where(e => e.Attribute("ID").Value.Equals("ExeFileDirectory"))
                    .Select(e => e.Attribute("Value"))
                    .Single()
                    .SetValue(interfaceSettingsModel.ExeFileDirectory);

                interfaceSettings.Descendants("ApplicationSetting")
                    .Where(e => e.Attribute("ID").Value.Equals("AutoStart"))
                    .Select(e => e.Attribute("Value"))
                    .Single()
                    .SetValue(interfaceSettingsModel.AutoStart);

                interfaceSettings.Descendants("ApplicationSetting")
                    .Where(e => e.Attribute("ID").Value.Equals("Debug"))
                    .Select(e => e.Attribute("Value"))
                    .Single()
                    .SetValue(interfaceSettingsModel.Debug);

                interfaceSettings.Descendants("ApplicationSetting")
                    .Where(e => e.Attribute("ID").Value.Equals("LoginID"))
                    .Select(e => e.Attribute("Value"))
                    .Single()
                    .SetValue(interfaceSettingsModel.LoginID);

                interfaceSettings.Descendants("ApplicationSetting")
                    .Where(e => e.Attribute("ID").Value.Equals("XsdValidation"))
                    .Select(e => e.Attribute("Value"))
                    .Single()
                    .SetValue(interfaceSettingsModel.XsdValidation);

                // This is reached only when every setting above was written; it persists the whole
                // list through ConfigurationManager.
                configManager.SetApplicationSettings(interfaceSettings);
            }
            catch (Exception ex)
            {
                // Errors are not rethrown. The caller learns of a failed save only through this
                // Error-level trace event on the board.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("InterfaceSettingsService", "SaveInterfaceSettings", ex.ToString(), TraceLevel.Error));
            }

        }
    }
}
