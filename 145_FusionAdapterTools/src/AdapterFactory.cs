using BELVANIX.Logging;
using FusionAdapterTools.AdapterInterfaces;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;

namespace FusionAdapterTools
{
    /// <summary>
    /// Class for Creating adapters for Fusion. The factory uses the App.config settings to populate fields, but can be overriden based on settings relevant to your adapter.
    /// </summary>
    public class AdapterFactory
    {
        private string m_token;
        private string m_secret;
        private string m_uri;
        private string m_productName;
        private string m_productVersion;

        /// <summary>
        /// Null means not configured. Build then picks a default: 2 retries, or a value based on
        /// whether the adapter implements IPollSnapshot.
        /// </summary>
        private int? m_maxSendRetries;
        private bool? m_refreshOnSendFailure;
        private bool? m_refreshOnStartup;
        /// <summary>
        /// Starts empty. The constructor puts the configured prefix here, and WithListenPrefix adds
        /// to it, so both kinds of prefix end up in the list.
        /// </summary>
        private List<string> m_listenPrefixes = new List<string>();
        private int? m_refreshOnStaleQueueSeconds;
        private int? m_refreshOnQueueSize;
        private int? m_snapshotPollingIntervalSeconds;
        private int? m_snapshotPollingMinimumIdleSeconds;
        private bool m_snapshotAlwaysRefresh;
        private bool m_isHeartbeatTest;
        private bool m_disableAuthentication;
        private bool m_logMessageExchange;

        //(only) provide interfaces as Types and actual provider instances as object
        private Dictionary<Type, object> m_providers = new Dictionary<Type, object>();

        /// <summary>
        /// Creates a new adapter factory. Reads settings saved in the configuration file for defaults. The adapter can be further configured with methods that are available for the factory
        /// </summary>
        public AdapterFactory()
        {
            
            m_token = Settings.Setting("token");
            m_secret = Settings.Setting("secret");
            m_uri = Settings.Setting("belvanixUri");

            var prefix = Settings.Setting("fusionPrefix");
            if (!string.IsNullOrEmpty(prefix))
            {
                m_listenPrefixes = new List<string> { prefix };
            }

            m_maxSendRetries = Settings.SettingInt("maxSendRetries");

            // A null default leaves the key unset here, so Build can derive the value from the
            // adapter type.
            m_refreshOnSendFailure = Settings.SettingBool("refreshOnSendFailure", null);
            
            m_refreshOnStartup = Settings.SettingBool("refreshOnStartup", null);

            m_refreshOnStaleQueueSeconds = Settings.SettingInt("refreshOnStaleQueueSeconds");

            m_refreshOnQueueSize = Settings.SettingInt("refreshOnQueueSize");

            m_snapshotPollingIntervalSeconds = Settings.SettingInt("snapshotPollingIntervalSeconds");

            m_snapshotPollingMinimumIdleSeconds = Settings.SettingInt("snapshotPollingMinimumIdleSeconds"); 

            m_isHeartbeatTest = Settings.SettingBool("heartbeatTest", false).Value;

            m_logMessageExchange = Settings.SettingBool("logMessageExchange", false).Value;

            m_snapshotAlwaysRefresh = Settings.SettingBool("snapshotAlwaysRefresh", false).Value;
        }

        
        /// <summary>
        /// default is value found in app.config by key
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public AdapterFactory WithToken(string token)
        {
            m_token = token;
            return this;
        }

        /// <summary>
        /// default is value found in app.config by key
        /// </summary>
        /// <param name="secret"></param>
        /// <returns></returns>
        public AdapterFactory WithSecret(string secret)
        {
            m_secret = secret;
            return this;
        }

        public AdapterFactory WithUri(string uri)
        {
            m_uri = uri;
            return this;
        }

        /// <summary>
        /// default from app.config
        /// </summary>
        /// <param name="prefix"></param>
        /// <returns></returns>
        public AdapterFactory WithListenPrefix(string prefix)
        {

            if (!prefix.EndsWith("/"))
            {
                prefix = prefix + "/";
            }

            // Appends, so calling this more than once listens on several prefixes. Duplicates are
            // kept as given.
            m_listenPrefixes.Add(prefix);

            return this;
        }

        /// <summary>
        /// The maximum number of times a message should be retried if it fails to send
        /// </summary>
        /// <param name="maxRetries"></param>
        /// <returns></returns>
        public AdapterFactory WithMaxSendRetries(int maxRetries)
        {
            m_maxSendRetries = maxRetries;
            return this;
        }

        /// <summary>
        /// True to cause a Refresh when attempting to send a message has failed. (otherwise will retry every 10 seconds for the maximum number of retries
        /// </summary>
        /// <param name="refresh"></param>
        /// <returns></returns>
        public AdapterFactory WithRefreshOnSendFailure(bool refresh)
        {
            m_refreshOnSendFailure = refresh;
            return this;
        }

        /// <summary>
        /// False to prevent a refresh from automatically occurring at startup
        /// </summary>
        /// <param name="refresh"></param>
        /// <returns></returns>
        public AdapterFactory WithRefreshOnStartup(bool refresh)
        {
            m_refreshOnStartup = refresh;
            return this;
        }

        /// <summary>
        /// True to queue until a refresh is sent if the diff call object changes outside of a refresh
        /// </summary>
        /// <param name="refresh"></param>
        /// <returns></returns>
        public AdapterFactory WithSnapshotAlwaysRefresh(bool refresh)
        {
            m_snapshotAlwaysRefresh = refresh;
            return this;
        }

        /// <summary>
        /// 0 or not provided, queue is not evaluated for staleness, a refresh will cause a recycle
        /// </summary>
        /// <param name="numberOfSeconds">number of seconds since the last message was sent to fusion that we will do an automatic refresh, so if it has been x seconds since we have sent anything do a refresh</param>
        /// <returns></returns>
        public AdapterFactory WithRefreshOnStaleQueue(int numberOfSeconds)
        {
            m_refreshOnStaleQueueSeconds = numberOfSeconds;
            return this;
        }



        /// <summary>
        /// 0 or not provided, queue is not evaluated for size, a refresh will cause a recycle. Because fusion depends on a thread sending some types of messages, you should probably provide a reasonable value (like 25)
        /// </summary>
        /// <param name="queueSize">the queue size/count of messages that causes a recycle when the queue size is evaluated. this is evluated whenever a message is processed, which is not ideal.. might involve some random testing to get it right. start with 25</param>
        /// <returns></returns>
        public AdapterFactory WithRefreshOnQueueSize(int queueSize)
        {
            m_refreshOnQueueSize = queueSize;
            return this;
        }

        /// <summary>
        /// 0 or not provided: polling disabled. only use if configured to poll. results in a background thread that calls
        /// BeginPoll, GetSnapshot and PollEnd on the interval with the minimum and snapshot idle seconds.
        /// </summary>
        /// <param name="snapshotPollingIntervalSeconds">number of seconds between polling for IPollSnapshot service to indicate the ITS system has changed## </param>
        /// <param name="snapshotPollingMinimumIdleSeconds">minimum idle seconds. disables calling BeginPoll of the snapshot if we have received messages in the past x seconds</param>
        /// <returns></returns>
        public AdapterFactory WithPollingInterval(int snapshotPollingIntervalSeconds, int snapshotPollingMinimumIdleSeconds)
        {
            // Both values are set together. Build keeps the interval only when it is greater than
            // zero.
            m_snapshotPollingIntervalSeconds = snapshotPollingIntervalSeconds;
            m_snapshotPollingMinimumIdleSeconds = snapshotPollingMinimumIdleSeconds;
            return this;
        }

        /// <summary>
        /// Doesn't Send secret to BELVANIX
        /// </summary>
        /// <returns></returns>
        public AdapterFactory WithAuthenticationDisabled()
        {
            // One-way: no method turns authentication back on.
            m_disableAuthentication = true;
            return this;
        }

        /// <summary>
        /// Viewable via write to file request, only contains REST transmission and meta data, not the CADfusion payload
        /// </summary>
        /// <returns></returns>
        public AdapterFactory WithLogMessageExchange()
        {
            m_logMessageExchange = true;
            return this;
        }


        /// <summary>
        /// Builds an adapter of implementing your adapter interfaces.
        /// </summary>
        /// <typeparam name="T">The adapter to build</typeparam>
        /// <returns></returns>
        public T Build<T>() where T : class, ILogInformation
        {
            string productName = m_productName;
            string productVersion = m_productVersion;

            var controller = new ApiController();
            
            //Logging
            var logFile = Settings.Setting("logFile");

            LogDatabaseWrapper database;
            // Both branches pass the same LogTransmissions option. Only the log target and the
            // startup message differ.
            if (!string.IsNullOrEmpty(logFile))
            {
                database = LogDatabaseWrapper.TryCreate(logFile, new LogDatabaseOptions
                {
                    LogTransmissions = m_logMessageExchange
                });

                ((ILogService)database).LogTrace("Database logging enabled. Logging to: ", logFile);
            }
            else
            {
                database = LogDatabaseWrapper.TryCreate(new LogDatabaseOptions
                {
                    LogTransmissions = m_logMessageExchange
                });

                ((ILogService)database).LogWarning("Database logging disabled. No database log file provided.");
            }

            // The same logger instance is handed to the adapter constructor below, so the
            // controller and the adapter write to one log.
            controller.Logger = database;

            if (m_maxSendRetries.HasValue)
            {
                controller.MaxSendRetries = m_maxSendRetries.Value;
            }
            else
            {
                // Default used when neither the configuration nor WithMaxSendRetries supplied a
                // value.
                controller.MaxSendRetries = 2;
            }

            if (m_refreshOnSendFailure.HasValue)
            {
                controller.RefreshOnSendFailure = m_refreshOnSendFailure.Value;
            }
            else
            {
                // Without an explicit setting, only IPollSnapshot adapters refresh on send
                // failure. The startup refresh below follows the same rule.
                controller.RefreshOnSendFailure = typeof(IPollSnapshot).IsAssignableFrom(typeof(T));
            }

            if (m_refreshOnStartup.HasValue)
            {
                controller.RefreshOnStartup = m_refreshOnStartup.Value;
            }
            else
            {
                controller.RefreshOnStartup = typeof(IPollSnapshot).IsAssignableFrom(typeof(T));
            }

            controller.RefreshOnStaleQueueSeconds = m_refreshOnStaleQueueSeconds;
            controller.RefreshOnQueueSize = m_refreshOnQueueSize;

            // A missing or non-positive interval becomes null. For example, 0 or -5 both leave
            // polling off. The minimum idle seconds are passed through unchanged.
            if(m_snapshotPollingIntervalSeconds != null && m_snapshotPollingIntervalSeconds.Value > 0)
            {
                controller.SnapshotPollingIntervalSeconds = m_snapshotPollingIntervalSeconds;
            }
            else
            {
                controller.SnapshotPollingIntervalSeconds = null;
            }
            

            controller.SnapshotAlwaysRefresh = m_snapshotAlwaysRefresh;
            controller.SnapshotPollingMinimumIdleSeconds = m_snapshotPollingMinimumIdleSeconds;
            
            controller.IsHeartbeatTest = m_isHeartbeatTest;
            controller.DisableAuthentication = m_disableAuthentication;
            controller.LogMessageExchangeEnabled = m_logMessageExchange;
            
            if (string.IsNullOrEmpty(productName))
            {
                // Falls back to the name of the assembly that called Build.
                productName = Assembly.GetCallingAssembly().GetName().Name;
            }

            if (string.IsNullOrEmpty(productVersion))
            {
                productVersion = Assembly.GetCallingAssembly().GetName().Version.ToString();
            }

            // The adapter is constructed only after the controller is configured. Parameters that
            // could not be matched got null, or the default value of their type; each one is
            // logged here.
            var service = CreateAndInjectDependencies<T>(controller, database, out var parameters);
            foreach(var p in parameters)
                ((ILogService)database).LogWarning("Unable to inject dependency for argument {0} of type {1}", p.Name, p.ParameterType.Name);

            // Can only be subscribed once the adapter instance exists, because LogFeeder is built
            // from it.
            database.Subscribe(new LogFeeder(service));

            // The role flags must be set before Initialize.
            controller.IsPublisher = IsPublisher(typeof(T));
            controller.IsSubscriber = IsSubscriber(typeof(T));

            controller.Initialize(service, m_token, m_secret, m_uri, m_listenPrefixes, productName, productVersion);

            //Runs the controller: it returns once its listener (or idle loop) is running, so the adapter is handed back.
            controller.Run(new System.Threading.CancellationToken());

            // The token passed to Run is a default
            // CancellationToken, which can never be canceled.
            return service;
        }

        /// <summary>
        /// Resolves each constructor parameter in this order: the controller, then the logger, then
        /// a provider registered under that exact type, then the first stored provider whose
        /// runtime type fits. Anything left over gets a default value.
        /// </summary>
        private T CreateAndInjectDependencies<T>(ApiController controller, ILogService logger, out IEnumerable<ParameterInfo> uninjectableParameters) where T : class, ILogInformation
        {
            var type = typeof(T);

            var parameters = new List<ParameterInfo>();
            // The out value is the same list that is filled below, so the caller sees every
            // parameter added to it.
            uninjectableParameters = parameters;

            var constructors = type.GetConstructors();
            // Zero public constructors, or more than one, is rejected with ArgumentException.
            if(constructors.Count() != 1)
            {
                throw new ArgumentException(string.Format("Adapter Type {0} must contain a single constructor", type.Name));
            }

            var ctor = constructors.FirstOrDefault();

            

            var values = new List<object>();

            foreach (var param in ctor.GetParameters())
            {
                // Checked first. A parameter typed as object, or as any interface ApiController
                // implements, such as IPublishCallService, receives the controller.
                if (param.ParameterType.IsAssignableFrom(typeof(ApiController)))
                {
                    values.Add(controller);
                    continue;
                }

                if(param.ParameterType.IsAssignableFrom(typeof(ILogService)))
                {
                    values.Add(logger);
                    continue;
                }

                object p = null;

                // An exact key match wins over the assignability scan. The scan takes whichever
                // value the dictionary enumerates first.
                if(m_providers.ContainsKey(param.ParameterType))
                {
                    p = m_providers[param.ParameterType];
                }
                else
                {
                    foreach(var o in m_providers.Values)
                    {
                        var ty = param.ParameterType;
                        if(ty.IsAssignableFrom(o.GetType()))
                        {
                            p = o;
                            break;
                        }
                    }
                }

                if(p != null)
                {
                    values.Add(p);
                    continue;
                }

                parameters.Add(param);

                // For example, an int parameter receives 0 and a string parameter receives null.
                if(param.ParameterType.IsValueType)
                {
                    values.Add(Activator.CreateInstance(param.ParameterType));
                }
                else
                {
                    values.Add(null);
                }
            }

            // Exceptions thrown by the adapter constructor arrive wrapped in
            // TargetInvocationException.
            return ctor.Invoke(values.ToArray()) as T;
        }

        /// <summary>
        /// Depends only on whether a hub URI is set. The type argument plays no part.
        /// </summary>
        private bool IsPublisher(Type t)
        {
            return !string.IsNullOrEmpty(m_uri);
        }

        private bool IsSubscriber(Type t)
        {

            if (t == null)
            {
                return false;
            }


            // Any listen prefix makes the adapter a subscriber, whatever interfaces it implements.
            if (m_listenPrefixes != null && m_listenPrefixes.Count > 0)
            {
                return true; //we always set a listen prefix, and if we are listening.. then we are a subscriber
            }

            var interfaces = t.GetInterfaces();
            if (interfaces == null)
            {
                return false;
            }


            if (interfaces.Contains(typeof(IReceiveHeartbeats)))
            {
                return true;
            }

            if (interfaces.Contains(typeof(ICreateNewCalls)))
            {
                return true;
            }

            if (interfaces.Contains(typeof(IUpdateCalls)))
            {
                return true;
            }

            if (interfaces.Contains(typeof(IUpdateUnitStatus)))
            {
                return true;
            }

            // The Services namespace is written out because this file imports AdapterInterfaces,
            // not Services.
            if (interfaces.Contains(typeof(FusionAdapterTools.Services.ICallTransferService)))
            {
                return true;
            }

            if (interfaces.Contains(typeof(IReceiveResourceRequests)))
            {
                return true;
            }

            if (interfaces.Contains(typeof(ISendResourceRequests)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Pass a non-null provider: the assignability scan calls GetType on every stored value.
        /// Registration uses the compile-time T, so WithProvider&lt;IFoo&gt;(x) is stored under
        /// IFoo.
        /// </summary>
        public AdapterFactory WithProvider<T>(T provider)
        {
            m_providers[typeof(T)] = provider;
            return this;
        }
    }
}
