/*
 * Reads and writes TTMB configuration through one SettingsConfig built in the constructor. Every
 * read and write uses section "TTMBCON" and SettingClassType.Both. Each Save method takes the
 * model, turns one property into a string, with lists joined by ';', and writes it under a fixed
 * key. Exceptions in reads and writes are caught and traced, so callers never see a failure;
 * GetSetting then returns an empty string. ConfigureTTMBPresenter reads these keys back through
 * GetSetting and splits the list values on ';' again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuaveVik.Zalvero.TraceListener;
using QuaveVik.Zalvero.State.Interfaces.MVP.Services.Interfaces;
using QuaveVik.Zalvero.State.Interfaces.MVP.Models;
using QuaveVik.Zalvero.ConfigProfilerExt;
using QuaveVik.Zalvero.ConfigProfilerExt.Helpers;
using QuaveVik.Zalvero.ProxyEndPointReader.SubProxy;

namespace QuaveVik.Zalvero.State.Interfaces.MVP.Services
{
    internal class ConfigureTTMBService : IConfigureTTMBService
    {
        /// <summary>
        /// Indexes 1, 2 and 15 are read, so this array needs at least 16 entries.
        /// </summary>
        private string[] _disk;
        private SettingsConfig _settingsConfig;
        private TextWriterTraceListenerWithTime _tracelistener;
        private bool _traceOn;
        /// <summary>
        /// A ';'-separated list of agencies; it may be null.
        /// </summary>
        private string _departAgency;
        private string _CmnDataDirectory;
        private string _ExeDataDirectory;
        private string _ExeDirectory;
        /// <summary>
        /// The save methods read the model's list, not this one.
        /// </summary>
        private List<MessageType> _AllowedResponses;

        public ConfigureTTMBService(string[] disk, TextWriterTraceListenerWithTime tracelistener, bool traceOn,string departAgency)
        {
            this._disk = disk;
            this._tracelistener = tracelistener;
            this._traceOn = traceOn;

            this._CmnDataDirectory = this._disk[15];
            this._ExeDataDirectory = this._disk[1];
            this._ExeDirectory = this._disk[2];
            this._departAgency = departAgency;

            // Built once here and shared by every read and write below; the constructor arguments
            // are passed as they stand.
            this._settingsConfig = new SettingsConfig(this._disk, "#AGENCY", "#AGENCY", "ALL", this._CmnDataDirectory);
        }

        #region IConfigureTTMBService Members

        /// <summary>
        /// The agencies offered for the subscription: the depart agency given by the client, ';'
        /// separating several.
        /// </summary>
        public List<string> LoadInitialAgencyNames()
        {
            // Example: "A;;B" gives a new list of "A" and "B", because empty pieces are removed,
            // and a null depart agency gives an empty list.
            return new List<string>((_departAgency ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
        }

        public string CmnDataDirectory
        {
            get
            {
                return _CmnDataDirectory;
            }
            set
            {
                _CmnDataDirectory = value;
            }
        }

        public string ExeDataDirectory
        {
            get
            {
                return _ExeDataDirectory;
            }
            set
            {
                _ExeDataDirectory = value;
            }
        }

        public string ExeDirectory
        {
            get
            {
                return _ExeDirectory;
            }
            set
            {
                _ExeDirectory = value;
            }
        }

        public List<MessageType> AllowedResponses
        {
            get
            {
                return _AllowedResponses;
            }
            set
            {
                _AllowedResponses = value;
            }
        }

        public void SaveNextCorrelationID(ConfigureTTMBModel configureTTMBModel)
        {
            try
            {
                // A write failure is traced and swallowed, so the caller cannot tell that
                // NextCorrelationID was not saved.
                _settingsConfig.SaveSetting("TTMBCON", "NextCorrelationID", Convert.ToString(configureTTMBModel.NextCorrelationID), SettingClassType.Both);
            }
            catch (Exception ex)
            {
                WriteTrace("ConfigureTTMBService", "Exception - SaveNextCorrelationID", ex.ToString(), "Error");
            }
        }

        public void SaveAgencyORI(ConfigureTTMBModel configureTTMBModel)
        {
            try
            {
                _settingsConfig.SaveSetting("TTMBCON", "AgencyORI", Convert.ToString(configureTTMBModel.AgencyORI), SettingClassType.Both);
            }
            catch (Exception ex)
            {
                WriteTrace("ConfigureTTMBService", "Exception - SaveAgencyORI", ex.ToString(), "Error");
            }
        }

        public void SaveTTMBVersion(ConfigureTTMBModel configureTTMBModel)
        {
            try
            {
                // Stored under "MajorVersion", the key Initialize reads back into TTMBVersion; the
                // trace text calls this SaveMajorVersion.
                _settingsConfig.SaveSetting("TTMBCON", "MajorVersion", Convert.ToString(configureTTMBModel.TTMBVersion), SettingClassType.Both);
            }
            catch (Exception ex)
            {
                WriteTrace("ConfigureTTMBService", "Exception - SaveMajorVersion", ex.ToString(), "Error");
            }
        }

        public void SaveTenantName(ConfigureTTMBModel configureTTMBModel)
        {
            try
            {
                _settingsConfig.SaveSetting("TTMBCON", "TenantName", Convert.ToString(configureTTMBModel.TenantName), SettingClassType.Both);
            }
            catch (Exception ex)
            {
                WriteTrace("ConfigureTTMBService", "Exception - SaveTenantName", ex.ToString(), "Error");
            }
        }


        public void SaveAgencyNames(ConfigureTTMBModel configureTTMBModel)
        {
            try
            {
                // Example: names "A" and "B" give "A;B;", and an empty list saves "". A null list
                // or null entry throws before anything is saved, and the exception is only traced.
                StringBuilder builder = new StringBuilder();
                foreach (string ss in configureTTMBModel.AgencyNames)
                {
                    builder.Append(ss.ToString()+";");
                }
                _settingsConfig.SaveSetting("TTMBCON", "AgencyNames", Convert.ToString(builder.ToString()), SettingClassType.Both);
            }
            catch (Exception ex)
            {
                WriteTrace("ConfigureTTMBService", "Exception - SaveAgencyNames", ex.ToString(), "Error");
            }
        }

        public void SaveAllowedResponses(ConfigureTTMBModel configureTTMBModel)
        {
            try
            {
                StringBuilder builder = new StringBuilder();
                foreach (MessageType ss in configureTTMBModel.AllowedResponses)
                {
                    // The enum's ToString gives the member name, which the presenter's Enum.Parse
                    // turns back into a MessageType; each name is followed by ';'.
                    builder.Append(ss.ToString() + ";");
                }
                _settingsConfig.SaveSetting("TTMBCON", "AllowedResponses", Convert.ToString(builder.ToString()), SettingClassType.Both);
            }
            catch (Exception ex)
            {
                WriteTrace("ConfigureTTMBService", "Exception - SaveAllowedResponses", ex.ToString(), "Error");
            }
        }

        /// <summary>
        /// Returns whatever SettingsConfig gives for the key, or an empty string if that read
        /// throws.
        /// </summary>
        public string GetSetting(string key)
        {
            string settingValue = string.Empty;


            try
            {
                settingValue = _settingsConfig.GetSetting("TTMBCON", key, SettingClassType.Both);
            }
            catch (Exception ex)
            {
                WriteTrace("ConfigureTTMBService", "Exception - GetSetting with key : " + key, ex.ToString(), "Error");
            }

            return settingValue;
        }
        /// <summary>
        /// Puts class, method and message into one labelled line for Trace.WriteLine under the
        /// given category, but only when a listener was supplied.
        /// </summary>
        private void WriteTrace(string className, string methodName, string traceMessage, string category)
        {
            if (_tracelistener != null)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("{0}-{1} : {2}-{3} : {4}-{5}",
                                                                 "ClassName", className,
                                                                 "MethodName", methodName,
                                                                 "TraceMessage", traceMessage),
                                                                 category);
            }
        }
        #endregion
    }
}
