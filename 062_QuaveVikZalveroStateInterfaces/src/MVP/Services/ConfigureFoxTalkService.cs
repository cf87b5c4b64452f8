/*
 * Saves and reads FoxTalk connection settings through one SettingsConfig created in the
 * constructor. Each Save method takes one field from a ConfigureFoxTalkModel, turns it into a
 * string and writes it as an app setting under the "FOXTALKCON" section. GetSetting reads any key
 * back from that same section. Every call catches its own exceptions and writes them to Trace
 * through WriteTrace, so callers never see a failure: a save that fails just leaves the stored
 * value unchanged, and a read that fails returns an empty string.
 */
using System;
    using System.Diagnostics;

    using QuaveVik.Zalvero.State.Interfaces.API;
    using QuaveVik.Zalvero.State.Interfaces.MVP.Services.Interfaces;
    using QuaveVik.Zalvero.State.Interfaces.MVP.Models;
    using QuaveVik.Zalvero.State.Interfaces.API.Enums;
    using QuaveVik.Zalvero.FoxTalkManager;
    using QuaveVik.Zalvero.ConfigProfilerExt;
    using QuaveVik.Zalvero.TraceListener;
	using QuaveVik.Zalvero.ConfigProfilerExt.Enums;
	using QuaveVik.Zalvero.ProxyEndPointReader;
	using QuaveVik.Zalvero.ConfigProfilerExt.Helpers;

    namespace QuaveVik.Zalvero.State.Interfaces.MVP.Services
    {
		internal class ConfigureFoxTalkService : IConfigureFoxTalkService
		{
			#region Declarations

			/// <summary>
			/// Array of paths indexed by DiskIndexes; the constructor reads three entries and also
			/// passes the whole array to SettingsConfig.
			/// </summary>
			private string[] _disk;

			/// <summary>
			/// Built once in the constructor; every save and read in this class goes through this
			/// single instance.
			/// </summary>
			private SettingsConfig _settingsConfig;

			/// <summary>
			/// Only checked for null in WriteTrace; the text itself goes to Trace.WriteLine, so it
			/// reaches whatever listeners are registered with Trace.
			/// </summary>
			private TextWriterTraceListenerWithTime _tracelistener;

			private bool _traceOn;

			/// <summary>
			/// Setting this property after construction does not change the path string already
			/// handed to _settingsConfig.
			/// </summary>
			private string _CmnDataDirectory;

			private string _ExeDataDirectory;

			private string _ExeDirectory;
			#endregion
			#region Constructors

			/// <summary>
			/// Unlike the other members, the constructor has no try/catch: a null disk array, or
			/// one too short for a DiskIndexes value, throws out to the caller.
			/// </summary>
			public ConfigureFoxTalkService(string[] disk,TextWriterTraceListenerWithTime tracelistener, bool traceOn)
			{
				_disk = disk;
				_tracelistener = tracelistener;
				_traceOn = traceOn;

				//get app disk
				_CmnDataDirectory = _disk[(int)DiskIndexes.CmnDataDirectory];
				_ExeDataDirectory = _disk[(int)DiskIndexes.ExeDataDirectory];
				_ExeDirectory = _disk[(int)DiskIndexes.ExeDirectory];

				//hard coding as we know where the file is
				_settingsConfig = new SettingsConfig(_disk, "#AGENCY", "#AGENCY", "ALL", _CmnDataDirectory);
			}
			#endregion
				#region Properties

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
			#endregion

			#region Methods

			/// <summary>
			/// The address is stored as given, with no conversion. A null model throws inside the
			/// try, and that is only traced.
			/// </summary>
			public void SaveRemoteIPAddress(ConfigureFoxTalkModel configureCPIFoxTalkModel)
			{
				try
				{
					_settingsConfig.SaveSetting("FOXTALKCON", "RemoteIPAddress", configureCPIFoxTalkModel.RemoteIPAddress, SettingClassType.APPSETTING);
				}
				catch (System.Exception ex)
				{
					WriteTrace("ConfigureFoxTalkService", "Exception - SaveRemoteIPAddress", ex.ToString(), "Error");
				}
			}

			public void SaveRemotePort(ConfigureFoxTalkModel configureCPIFoxTalkModel)
			{
				try
				{
					// Convert.ToString turns the model value into the text form that the settings
					// store holds.
					_settingsConfig.SaveSetting("FOXTALKCON", "RemotePort", Convert.ToString(configureCPIFoxTalkModel.RemotePort), SettingClassType.APPSETTING);
				}
				catch (System.Exception ex)
				{
					WriteTrace("ConfigureFoxTalkService", "Exception - SaveRemotePort", ex.ToString(), "Error");
				}
			}

			public void SaveReconnectInterval(ConfigureFoxTalkModel configureCPIFoxTalkModel)
			{
				try
				{
					_settingsConfig.SaveSetting("FOXTALKCON", "ReconnectInterval", Convert.ToString(configureCPIFoxTalkModel.ReconnectInterval), SettingClassType.APPSETTING);
				}
				catch (System.Exception ex)
				{
					WriteTrace("ConfigureFoxTalkService", "Exception - SaveReconnectInterval", ex.ToString(), "Error");
				}
			}

			public void SaveNextCorrelationID(ConfigureFoxTalkModel configureCPIFoxTalkModel)
			{
				try
				{
					_settingsConfig.SaveSetting("FOXTALKCON", "NextCorrelationID", Convert.ToString(configureCPIFoxTalkModel.NextCorrelationID), SettingClassType.APPSETTING);
				}
				catch (System.Exception ex)
				{
					WriteTrace("ConfigureFoxTalkService", "Exception - SaveNextCorrelationID", ex.ToString(), "Error");
				}
			}

			public void SaveAgencyORI(ConfigureFoxTalkModel configureCPIFoxTalkModel)
			{
				try
				{
					// The ORI is stored under the key "DeviceID", not "AgencyORI", so reading it
					// back needs GetSetting("DeviceID").
					_settingsConfig.SaveSetting("FOXTALKCON", "DeviceID", Convert.ToString(configureCPIFoxTalkModel.AgencyORI), SettingClassType.APPSETTING);
				}
				catch (System.Exception ex)
				{
					WriteTrace("ConfigureFoxTalkService", "Exception - SaveAgencyORI", ex.ToString(), "Error");
				}
			}

			public void SaveFoxTalkDAC(ConfigureFoxTalkModel configureCPIFoxTalkModel)
			{
				try
				{
					// Stored under the key "TDAC", which is the key GetSetting must use to read
					// this value.
					_settingsConfig.SaveSetting("FOXTALKCON", "TDAC", Convert.ToString(configureCPIFoxTalkModel.FoxTalkDAC), SettingClassType.APPSETTING);
				}
				catch (System.Exception ex)
				{
					WriteTrace("ConfigureFoxTalkService", "Exception - SaveFoxTalkDAC", ex.ToString(), "Error");
				}
			}

			public void SaveOwnerLookup(ConfigureFoxTalkModel configureCPIFoxTalkModel)
			{
				try
				{
					_settingsConfig.SaveSetting("FOXTALKCON", "OwnerLookup", Convert.ToString(configureCPIFoxTalkModel.OwnerLookup), SettingClassType.APPSETTING);
				}
				catch (System.Exception ex)
				{
					WriteTrace("ConfigureFoxTalkService", "Exception - SaveOwnerLookup", ex.ToString(), "Error");
				}
			}

			public void SaveUseEncryption(ConfigureFoxTalkModel configureCPIFoxTalkModel)
			{
				try
				{
					// DebugFoxTalkView.SetUp reads this key back and recognizes only "Y" or "N",
					// ignoring case.
					_settingsConfig.SaveSetting("FOXTALKCON", "UseEncryption", Convert.ToString(configureCPIFoxTalkModel.UseEncryption), SettingClassType.APPSETTING);
				}
				catch (System.Exception ex)
				{
					WriteTrace("ConfigureFoxTalkService", "Exception - SaveUseEncryption", ex.ToString(), "Error");
				}
			}

			public void SaveFoxTalkMajorVersion(ConfigureFoxTalkModel configureCPIFoxTalkModel)
			{
				try
				{
					// DebugFoxTalkView.SetUp parses this key with Convert.ToUInt32 and uses 1 when
					// it is empty.
					_settingsConfig.SaveSetting("FOXTALKCON", "MajorVersion", Convert.ToString(configureCPIFoxTalkModel.FoxTalkMajorVersion), SettingClassType.APPSETTING);
				}
				catch (System.Exception ex)
				{
					WriteTrace("ConfigureFoxTalkService", "Exception - SaveFoxTalkMajorVersion", ex.ToString(), "Error");
				}
			}

			public void SaveFoxTalkMinorVersion(ConfigureFoxTalkModel configureCPIFoxTalkModel)
			{
				try
				{
					// DebugFoxTalkView.SetUp parses this key with Convert.ToUInt32 and uses 0 when
					// it is empty.
					_settingsConfig.SaveSetting("FOXTALKCON", "MinorVersion", Convert.ToString(configureCPIFoxTalkModel.FoxTalkMinorVersion), SettingClassType.APPSETTING);
				}
				catch (System.Exception ex)
				{
					WriteTrace("ConfigureFoxTalkService", "Exception - SaveFoxTalkMinorVersion", ex.ToString(), "Error");
				}
			}

			public void SaveAutoRequestImage(ConfigureFoxTalkModel configureCPIFoxTalkModel)
			{
				try
				{
					_settingsConfig.SaveSetting("FOXTALKCON", "AutoRequestImage", Convert.ToString(configureCPIFoxTalkModel.AutoRequestImage), SettingClassType.APPSETTING);
				}
				catch (System.Exception ex)
				{
					WriteTrace("ConfigureFoxTalkService", "Exception - SaveAutoRequestImage", ex.ToString(), "Error");
				}
			}

			/// <summary>
			/// Any key can be read, but only from the "FOXTALKCON" section. A missing value and a
			/// failed read both come back as an empty string, so callers cannot tell the two apart.
			/// </summary>
			public string GetSetting(string key)
			{
				string settingResult = string.Empty;

				try
				{
					settingResult = _settingsConfig.GetSetting("FOXTALKCON", key, SettingClassType.APPSETTING);
				}
				catch (System.Exception ex)
				{
					WriteTrace("ConfigureFoxTalkService", "Exception - GetSetting with key : " + key, ex.ToString(), "Error");
				}

				return settingResult;
			}

			private void WriteTrace(string className, string methodName, string traceMessage, string category)
			{
				if (_tracelistener != null)
				{
					// Example: className "ConfigureFoxTalkService" and methodName "Exception -
					// SaveRemotePort" give "ClassName-ConfigureFoxTalkService :
					// MethodName-Exception - SaveRemotePort : TraceMessage-" followed by the
					// exception text.
					string message = string.Format("{0}-{1} : {2}-{3} : {4}-{5}", "ClassName", className, "MethodName", methodName, "TraceMessage", traceMessage);

					// The category is passed through as the Trace category; every call in this
					// class passes "Error".
					Trace.WriteLine(message, category);
				}
			}


		}
		#endregion
    }
