/*
 * Builds WCF NetTcp bindings and endpoint addresses for two endpoints, the proxy and the
 * sub-proxy, from the appSettings of a config file kept beside the executing assembly. Each of the
 * four public methods works out the file path and opens the file again on every call, so the
 * instance holds no state and the calls can come in any order. Binding keys carry a "Proxy" or
 * "SubProxy" prefix and must match exactly; keys that match no case are skipped. Any exception
 * while reading or parsing makes a method return null instead of throwing, and InboundTTMBProxy
 * treats a null binding or address as a failed create.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.Xml;

namespace QuaveVik.Zalvero.ProxyEndPointReader
{
    public class RemoteEndpointManager
    {
        /// <summary>
        /// Holds no fields; each method reads the configuration anew.
        /// </summary>
        public RemoteEndpointManager()
        {
        }

        /// <summary>
        /// Gets the proxy binding.
        /// </summary>
        /// <returns>NetTcpBinding.</returns>
        public NetTcpBinding GetProxyBinding()
        {
            // CodeBase is a file URI; LocalPath turns it into a local path, and the config file is
            // looked for in that path's directory.
            Uri assemblyPath = new Uri(Assembly.GetExecutingAssembly().CodeBase);
            // The file name comes out as "QuaveVik.Zalvero.ProxyEndpointReader.DLL.config", in the
            // assembly's directory.
            string configPath = Path.Combine(Path.GetDirectoryName(assemblyPath.LocalPath), string.Format("QuaveVik.Zalvero.ProxyEndpointReader.{0}.config", "DLL"));
            // Created before the try so that, when the file has no settings, a binding with all
            // default values is returned rather than null.
            NetTcpBinding retBinding = new NetTcpBinding();
            try
            {
                ExeConfigurationFileMap configMap = new ExeConfigurationFileMap();
                configMap.ExeConfigFilename = configPath;
                // Opens the mapped file instead of the application's own configuration; only its
                // appSettings section is read below.
                Configuration config = ConfigurationManager.OpenMappedExeConfiguration(configMap, ConfigurationUserLevel.None);
                AppSettingsSection connectionStrings = config.AppSettings;

                // With zero settings, none of the replacement objects below are created, and the
                // default binding goes back unchanged.
                if (connectionStrings.Settings.Count > 0)
                {
                    // The reader quota keys below write into this new object; a quota with no key
                    // keeps the value a new XmlDictionaryReaderQuotas has.
                    retBinding.ReaderQuotas = new XmlDictionaryReaderQuotas();
                    // (retBinding.ReliableSession = new OptionalReliableSession(): Mono's NetTcpBinding has no reliable session to set; the config leaves its keys out.)
                    retBinding.Security = new NetTcpSecurity();

                    // Keys are handled one at a time, each setting one property; ProxyUri and all
                    // SubProxy keys fall through the switch untouched.
                    foreach (var key in connectionStrings.Settings.AllKeys)
                    {
                        switch (key)
                        {
                            // Timeouts are read by fixed position as hh:mm:ss: characters 0-1 are
                            // hours, 3-4 minutes and 6-7 seconds, and the separators are never
                            // checked. For example "00:05:30" gives 0 h, 5 min, 30 s. A value
                            // shorter than eight characters or holding non-digits throws, and the
                            // catch then returns null; days and more than 99 hours cannot be
                            // written.
                            case "ProxyCloseTimeout":
                                retBinding.CloseTimeout = new TimeSpan(Convert.ToInt32(connectionStrings.Settings[key].Value.Substring(0, 2)), Convert.ToInt32(connectionStrings.Settings[key].Value.Substring(3, 2)), Convert.ToInt32(connectionStrings.Settings[key].Value.Substring(6, 2)));
                                break;
                            // Same fixed hh:mm:ss layout as ProxyCloseTimeout.
                            case "ProxyOpenTimeout":
                                retBinding.OpenTimeout = new TimeSpan(Convert.ToInt32(connectionStrings.Settings[key].Value.Substring(0, 2)), Convert.ToInt32(connectionStrings.Settings[key].Value.Substring(3, 2)), Convert.ToInt32(connectionStrings.Settings[key].Value.Substring(6, 2)));
                                break;
                            // Same layout; "00:10:00" sets ten minutes.
                            case "ProxyReceiveTimeout":
                                retBinding.ReceiveTimeout = new TimeSpan(Convert.ToInt32(connectionStrings.Settings[key].Value.Substring(0, 2)), Convert.ToInt32(connectionStrings.Settings[key].Value.Substring(3, 2)), Convert.ToInt32(connectionStrings.Settings[key].Value.Substring(6, 2)));
                                break;
                            case "ProxySendTimeout":
                                retBinding.SendTimeout = new TimeSpan(Convert.ToInt32(connectionStrings.Settings[key].Value.Substring(0, 2)), Convert.ToInt32(connectionStrings.Settings[key].Value.Substring(3, 2)), Convert.ToInt32(connectionStrings.Settings[key].Value.Substring(6, 2)));
                                break;
                            // Convert.ToBoolean accepts "true" or "false" in any case; anything
                            // else throws, and the whole binding becomes null.
                            case "ProxyTransactionFlow":
                                retBinding.TransactionFlow = Convert.ToBoolean(connectionStrings.Settings[key].Value);
                                break;
                            // Enum.Parse needs a TransferMode member name such as "Streamed",
                            // matched with case; an unknown name throws and nulls the binding.
                            case "ProxyTransferMode":
                                retBinding.TransferMode = (TransferMode)Enum.Parse(typeof(TransferMode), connectionStrings.Settings[key].Value);
                                break;
                            // Unlike the other numeric keys, a bad value here does not abort:
                            // TryParse leaves 0, so "abc" sets MaxBufferPoolSize to 0.
                            case "ProxyMaxBufferPoolSize":
                                long maxBufferPoolSize = 0;
                                long.TryParse(connectionStrings.Settings[key].Value, out maxBufferPoolSize);
                                retBinding.MaxBufferPoolSize = maxBufferPoolSize;
                                break;
                            // Convert.ToInt32 throws on text that is not a whole number, which
                            // nulls the binding.
                            case "ProxyMaxBufferSize":
                                retBinding.MaxBufferSize = Convert.ToInt32(connectionStrings.Settings[key].Value);
                                break;
                            // Parsed as a 32-bit int, so a value above 2147483647 throws even
                            // though the property itself holds a long.
                            case "ProxyMaxReceivedMessageSize":
                                retBinding.MaxReceivedMessageSize = Convert.ToInt32(connectionStrings.Settings[key].Value);
                                break;
                            // This and the next four keys set fields on the ReaderQuotas object
                            // created above.
                            case "ProxyMaxDepth":
                                retBinding.ReaderQuotas.MaxDepth = Convert.ToInt32(connectionStrings.Settings[key].Value);
                                break;
                            case "ProxyMaxStringContentLength":
                                retBinding.ReaderQuotas.MaxStringContentLength = Convert.ToInt32(connectionStrings.Settings[key].Value);
                                break;
                            case "ProxyMaxArrayLength":
                                retBinding.ReaderQuotas.MaxArrayLength = Convert.ToInt32(connectionStrings.Settings[key].Value);
                                break;
                            case "ProxyMaxBytesPerRead":
                                retBinding.ReaderQuotas.MaxBytesPerRead = Convert.ToInt32(connectionStrings.Settings[key].Value);
                                break;
                            case "ProxyMaxNameTableCharCount":
                                retBinding.ReaderQuotas.MaxNameTableCharCount = Convert.ToInt32(connectionStrings.Settings[key].Value);
                                break;
                            // Written to the ReliableSession the binding already holds, in the
                            // same hh:mm:ss layout; any exception here also nulls the binding.
                            case "ProxyInactivityTimeout":
                                retBinding.ReliableSession.InactivityTimeout = new TimeSpan(Convert.ToInt32(connectionStrings.Settings[key].Value.Substring(0, 2)), Convert.ToInt32(connectionStrings.Settings[key].Value.Substring(3, 2)), Convert.ToInt32(connectionStrings.Settings[key].Value.Substring(6, 2)));
                                break;
                            // Boolean parsing as for ProxyTransactionFlow.
                            case "ProxyEnabled":
                                retBinding.ReliableSession.Enabled = Convert.ToBoolean(connectionStrings.Settings[key].Value);
                                break;
                            // A SecurityMode member name such as "None" or "Transport", matched
                            // with case, set on the NetTcpSecurity created above.
                            case "ProxyMode":
                                retBinding.Security.Mode = (SecurityMode)Enum.Parse(typeof(SecurityMode), connectionStrings.Settings[key].Value);
                                break;
                        }
                    }
                }
            }
            catch
            {
                // Any failure discards the partly configured binding; the caller gets null and
                // cannot tell which key caused it.
                if (retBinding != null)
                {
                    retBinding = null;
                }
            }

            // The result is a configured binding, a default one when the file has no settings, or
            // null after an exception.
            return retBinding;
        }

        /// <summary>
        /// Gets the proxy address.
        /// </summary>
        /// <returns>EndpointAddress.</returns>
        public EndpointAddress GetProxyAddress()
        {
            // Locates the same file as GetProxyBinding.
            Uri assemblyPath = new Uri(Assembly.GetExecutingAssembly().CodeBase);
            string configPath = Path.Combine(Path.GetDirectoryName(assemblyPath.LocalPath), string.Format("QuaveVik.Zalvero.ProxyEndpointReader.{0}.config", "DLL"));

            // Stays null unless a ProxyUri key exists, so a missing key and a failed read both
            // give null.
            EndpointAddress retUri = null;
            try
            {
                ExeConfigurationFileMap configMap = new ExeConfigurationFileMap();
                configMap.ExeConfigFilename = configPath;
                Configuration config = ConfigurationManager.OpenMappedExeConfiguration(configMap, ConfigurationUserLevel.None);

                AppSettingsSection connectionStrings = config.AppSettings;

                if (connectionStrings.Settings.Count > 0)
                {
                    // Scans the keys for an exact, case-sensitive match on ProxyUri.
                    foreach (var key in connectionStrings.Settings.AllKeys)
                    {
                        if (key == "ProxyUri")
                        {
                            // EndpointAddress throws on a string that is not an absolute URI, and
                            // the catch below then returns null.
                            retUri = new EndpointAddress(connectionStrings.Settings[key].Value);
                        }
                    }
                }
            }
            catch
            {
                // Any exception leaves null as the result.
                if (retUri != null)
                {
                    retUri = null;
                }
            }

            return retUri;
        }

        /// <summary>
        /// Gets the sub proxy binding.
        /// </summary>
        /// <returns>NetTcpBinding.</returns>
        public NetTcpBinding GetSubProxyBinding()
        {
            // Reads the same file as the Proxy methods; only keys with the SubProxy prefix affect
            // this binding, so both endpoints can be tuned separately in one file.
            Uri assemblyPath = new Uri(Assembly.GetExecutingAssembly().CodeBase);
            string configPath = Path.Combine(Path.GetDirectoryName(assemblyPath.LocalPath), string.Format("QuaveVik.Zalvero.ProxyEndpointReader.{0}.config", "DLL"));
            NetTcpBinding retBinding = new NetTcpBinding();
            try
            {
                ExeConfigurationFileMap configMap = new ExeConfigurationFileMap();
                configMap.ExeConfigFilename = configPath;
                Configuration config = ConfigurationManager.OpenMappedExeConfiguration(configMap, ConfigurationUserLevel.None);
                AppSettingsSection connectionStrings = config.AppSettings;

                // As in GetProxyBinding, an empty section returns the default binding.
                if (connectionStrings.Settings.Count > 0)
                {
                    retBinding.ReaderQuotas = new XmlDictionaryReaderQuotas();
                    // (retBinding.ReliableSession = new OptionalReliableSession(): Mono's NetTcpBinding has no reliable session to set; the config leaves its keys out.)
                    retBinding.Security = new NetTcpSecurity();

                    foreach (var key in connectionStrings.Settings.AllKeys)
                    {
                        switch (key)
                        {
                            // Same fixed hh:mm:ss parsing as the Proxy timeouts; "00:01:00" is one
                            // minute.
                            case "SubProxyCloseTimeout":
                                retBinding.CloseTimeout = new TimeSpan(Convert.ToInt32(connectionStrings.Settings[key].Value.Substring(0, 2)), Convert.ToInt32(connectionStrings.Settings[key].Value.Substring(3, 2)), Convert.ToInt32(connectionStrings.Settings[key].Value.Substring(6, 2)));
                                break;
                            case "SubProxyOpenTimeout":
                                retBinding.OpenTimeout = new TimeSpan(Convert.ToInt32(connectionStrings.Settings[key].Value.Substring(0, 2)), Convert.ToInt32(connectionStrings.Settings[key].Value.Substring(3, 2)), Convert.ToInt32(connectionStrings.Settings[key].Value.Substring(6, 2)));
                                break;
                            case "SubProxyReceiveTimeout":
                                retBinding.ReceiveTimeout = new TimeSpan(Convert.ToInt32(connectionStrings.Settings[key].Value.Substring(0, 2)), Convert.ToInt32(connectionStrings.Settings[key].Value.Substring(3, 2)), Convert.ToInt32(connectionStrings.Settings[key].Value.Substring(6, 2)));
                                break;
                            case "SubProxySendTimeout":
                                retBinding.SendTimeout = new TimeSpan(Convert.ToInt32(connectionStrings.Settings[key].Value.Substring(0, 2)), Convert.ToInt32(connectionStrings.Settings[key].Value.Substring(3, 2)), Convert.ToInt32(connectionStrings.Settings[key].Value.Substring(6, 2)));
                                break;
                            case "SubProxyTransactionFlow":
                                retBinding.TransactionFlow = Convert.ToBoolean(connectionStrings.Settings[key].Value);
                                break;
                            case "SubProxyTransferMode":
                                retBinding.TransferMode = (TransferMode)Enum.Parse(typeof(TransferMode), connectionStrings.Settings[key].Value);
                                break;
                            // A value TryParse rejects quietly yields 0 here as well.
                            case "SubProxyMaxBufferPoolSize":
                                long maxBufferPoolSize = 0;
                                long.TryParse(connectionStrings.Settings[key].Value, out maxBufferPoolSize);
                                retBinding.MaxBufferPoolSize = maxBufferPoolSize;
                                break;
                            case "SubProxyMaxBufferSize":
                                retBinding.MaxBufferSize = Convert.ToInt32(connectionStrings.Settings[key].Value);
                                break;
                            case "SubProxyMaxReceivedMessageSize":
                                retBinding.MaxReceivedMessageSize = Convert.ToInt32(connectionStrings.Settings[key].Value);
                                break;
                            case "SubProxyMaxDepth":
                                retBinding.ReaderQuotas.MaxDepth = Convert.ToInt32(connectionStrings.Settings[key].Value);
                                break;
                            case "SubProxyMaxStringContentLength":
                                retBinding.ReaderQuotas.MaxStringContentLength = Convert.ToInt32(connectionStrings.Settings[key].Value);
                                break;
                            case "SubProxyMaxArrayLength":
                                retBinding.ReaderQuotas.MaxArrayLength = Convert.ToInt32(connectionStrings.Settings[key].Value);
                                break;
                            case "SubProxyMaxBytesPerRead":
                                retBinding.ReaderQuotas.MaxBytesPerRead = Convert.ToInt32(connectionStrings.Settings[key].Value);
                                break;
                            case "SubProxyMaxNameTableCharCount":
                                retBinding.ReaderQuotas.MaxNameTableCharCount = Convert.ToInt32(connectionStrings.Settings[key].Value);
                                break;
                            // Only this key accepts "INFINITE", compared after ToUpper so any case
                            // works; it maps to TimeSpan.MaxValue. ProxyInactivityTimeout has no
                            // such option.
                            case "SubProxyInactivityTimeout":
                                if (connectionStrings.Settings[key].Value.ToUpper() == "INFINITE")
                                {
                                    TimeSpan ts = new TimeSpan();
                                    ts = TimeSpan.MaxValue;
                                    retBinding.ReliableSession.InactivityTimeout = ts;
                                }
                                else
                                {
                                    // Any other value uses the fixed hh:mm:ss layout and throws if
                                    // it is shorter than eight characters.
                                    retBinding.ReliableSession.InactivityTimeout = new TimeSpan(Convert.ToInt32(connectionStrings.Settings[key].Value.Substring(0, 2)), Convert.ToInt32(connectionStrings.Settings[key].Value.Substring(3, 2)), Convert.ToInt32(connectionStrings.Settings[key].Value.Substring(6, 2)));
                                }
                                break;
                            case "SubProxyEnabled":
                                retBinding.ReliableSession.Enabled = Convert.ToBoolean(connectionStrings.Settings[key].Value);
                                break;
                            // Same SecurityMode parsing as ProxyMode.
                            case "SubProxyMode":
                                retBinding.Security.Mode = (SecurityMode)Enum.Parse(typeof(SecurityMode), connectionStrings.Settings[key].Value);
                                break;
                        }
                    }
                }
            }
            catch
            {
                // Any exception gives null, which makes CreateInboundSubscribeServiceClient return
                // false.
                if (retBinding != null)
                {
                    retBinding = null;
                }
            }

            return retBinding;
        }

        /// <summary>
        /// Gets the sub proxy address.
        /// </summary>
        /// <returns>EndpointAddress.</returns>
        public EndpointAddress GetSubProxyAddress()
        {
            // Same file path as the other three methods.
            Uri assemblyPath = new Uri(Assembly.GetExecutingAssembly().CodeBase);
            string configPath = Path.Combine(Path.GetDirectoryName(assemblyPath.LocalPath), string.Format("QuaveVik.Zalvero.ProxyEndpointReader.{0}.config", "DLL"));

            // Null unless SubProxyUri is present and parses.
            EndpointAddress retUri = null;
            try
            {
                ExeConfigurationFileMap configMap = new ExeConfigurationFileMap();
                configMap.ExeConfigFilename = configPath;
                Configuration config = ConfigurationManager.OpenMappedExeConfiguration(configMap, ConfigurationUserLevel.None);

                AppSettingsSection connectionStrings = config.AppSettings;

                if (connectionStrings.Settings.Count > 0)
                {
                    foreach (var key in connectionStrings.Settings.AllKeys)
                    {
                        if (key == "SubProxyUri")
                        {
                            // A string that is not an absolute URI throws here and is caught
                            // below.
                            retUri = new EndpointAddress(connectionStrings.Settings[key].Value);
                        }
                    }
                }
            }
            catch
            {
                // The result stays null on failure.
                if (retUri != null)
                {
                    retUri = null;
                }
            }

            return retUri;
        }
    }
}
