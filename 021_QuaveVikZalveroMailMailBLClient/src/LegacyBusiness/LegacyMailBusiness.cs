/*
 * Wraps two WCF mail service proxies and a duplex publish/subscribe channel in one COM-visible
 * class, so a COM or Windows Forms client can build proxies from a config file, fetch a
 * credential, check for new mail and call legacy user and message operations. Proxy setup,
 * credential lookup, new-mail checks and subscription each run on their own BackgroundWorker. The
 * blocking variants start the worker, pump messages in 100 ms steps until it finishes or the
 * timeout passes, and then return a flag. The Async variants return at once and report only
 * through completion events. The proxy factory, both proxies and the credential are shared fields,
 * so proxy setup must succeed before any service call, and GetCredential supplies the credential
 * that later calls send along. Subscribe makes this object the callback target, so server
 * notifications arrive in Publish and are raised again as MailStatusChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

using System.Windows.Forms;
using System.Configuration;
using System.ServiceModel;
using System.Runtime.InteropServices;
using System.Reflection;

using QuaveVik.Zalvero.Mail.MailBLClient.LegacyServiceProxy;
using QuaveVik.Zalvero.Mail.MailBLClient.MailServiceProxy;
using Dto = QuaveVik.Zalvero.Dto;
using DtoSecurity = QuaveVik.Zalvero.Dto.Security;
using DtoMail = QuaveVik.Zalvero.Dto.Mail;
using PubSub = QuaveVik.Zalvero.PublishSubscribe.CommonContracts;
using PubSubMail = QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail;
using WcfClient = QuaveVik.Zalvero.Mail.MailBLClient.WcfClient;

namespace QuaveVik.Zalvero.Mail.MailBLClient.LegacyBusiness
{
    /// <summary>
    /// AutoDual exposes the public members to COM through a generated dual class interface.
    /// ComSourceInterfaces publishes the events as COM connection points described by
    /// ILegacyMailBusinessEvents, so COM clients can sink MailStatusChanged, ProxyError and the
    /// completion events. The fixed Guid is the COM class identity that registered clients look up,
    /// so changing it detaches them.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [Guid("2F762E65-BE94-4802-9395-0395A6FBE608")]
    [ComSourceInterfaces(typeof(ILegacyMailBusinessEvents))]
    public class LegacyMailBusiness : 
        ILegacyMailBusinessMethodsAndProperties,
        PubSub::IPublishing
    {
        #region === Instance Variables ==============================================================

        private string _currentConfigFilePath = string.Empty;
        private string _newConfigFilePath = string.Empty;

        /// <summary>
        /// There is one worker per long-running operation, and each runs at most one job at a time.
        /// Every public entry point checks IsBusy first and returns false or does nothing when the
        /// worker is busy; it never queues a second request.
        /// </summary>
        private BackgroundWorker subscribeBackgroundWorker = new BackgroundWorker();
        private BackgroundWorker createProxiesFromCustomConfigBackgroundWorker = new BackgroundWorker();
        private BackgroundWorker getCredentialBackgroundWorker = new BackgroundWorker();
        private BackgroundWorker newMailExistsBackgroundWorker = new BackgroundWorker();

        /// <summary>
        /// _legacyMailproxy serves credential lookup and every user and message call, while
        /// _mailproxy serves the mailbox lookup and NewMailExists. Only the proxy-setup worker
        /// assigns these two fields and _proxyFactory, so all three stay null until setup has run.
        /// </summary>
        private ILegacyMailServiceContract _legacyMailproxy = null;
        private IMailServiceContract _mailproxy = null;
        /// <summary>
        /// Only the credential worker's completed handler sets this field, to the service result or
        /// to null. Every service call and the subscription pass it along, so it is null whenever
        /// GetCredential has not yet succeeded.
        /// </summary>
        private DtoSecurity.Credential _credential = null;
        private WcfClient.WcfProxyFactory _proxyFactory = null;

        /// <summary>
        /// The completed handlers write these outcome flags, and the blocking wrappers read them
        /// after their wait loop. The blocking wrappers clear them before starting the worker, so a
        /// run that does not complete in time reports false.
        /// </summary>
        private bool createProxiesFromCustomConfigSucceeded = false;
        private bool getCredentialSucceeded = false;
        private bool newMailExists = false;

        /// <summary>
        /// _callBackProxy is the duplex subscription channel built by the subscribe worker.
        /// _mailSubscription is the object sent with Subscribe and UnSubscribe, and each subscribe
        /// run rebuilds it.
        /// </summary>
        private PubSub.ISubscription _callBackProxy = null;
        private PubSubMail.MailSubscription _mailSubscription = new PubSubMail.MailSubscription();

        /// <summary>
        /// These are the event IDs that Unsubscribe passes to UnSubscribe, one call per entry,
        /// before it aborts the channel.
        /// </summary>
        List<PubSubMail.EventIDType> _eventsList = new List<PubSubMail.EventIDType>();


        #region === Private Classes ===

        /// <summary>
        /// These argument bundles are handed to RunWorkerAsync and read back in DoWork with 'as'.
        /// An argument of another type becomes null there, the first property access throws, and
        /// the worker swallows the exception, leaving Result null.
        /// </summary>
        internal class ConfigFileObject
        {
            public string ConfigFilename { get; set; }
        }

        /// <summary>
        /// Carries the five logon values to the credential worker. Agency may still be null here,
        /// because DoWork maps it to an empty string.
        /// </summary>
        internal class CredentialObject
        {
            public string LoginId { get; set; }
            public string Password { get; set; }
            public string System { get; set; }
            public string ExePath { get; set; }
            public string Agency { get; set; }
        }


        /// <summary>
        /// Carries the credential reference taken when the check starts, so reassigning _credential
        /// afterwards does not affect the running call. It also carries the Guid for NewMailExists,
        /// which both callers set to Guid.Empty.
        /// </summary>
        internal class NewMailExistsObject
        {
            public DtoSecurity.Credential credential { get; set; }
            public Guid guid { get; set; }
        }

        #endregion

        #endregion


        #region === Constructor =====================================================================

        /// <summary>
        /// Wires each worker's DoWork and RunWorkerCompleted handlers once. The subscribe worker is
        /// the only one without WorkerSupportsCancellation, so CancelAsync on it throws
        /// InvalidOperationException. On the other three, CancelAsync only sets
        /// CancellationPending.
        /// </summary>
        public LegacyMailBusiness()
        {
            // subscribeBackgroundWorker
            subscribeBackgroundWorker.DoWork += new DoWorkEventHandler(subscribeBackgroundWorker_DoWork);
            subscribeBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(subscribeBackgroundWorker_RunWorkerCompleted);

            // createProxiesFromCustomConfigBackgroundWorker
            createProxiesFromCustomConfigBackgroundWorker.WorkerSupportsCancellation = true;
            createProxiesFromCustomConfigBackgroundWorker.DoWork += new DoWorkEventHandler(createProxiesFromCustomConfigBackgroundWorker_DoWork);
            createProxiesFromCustomConfigBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(createProxiesFromCustomConfigBackgroundWorker_RunWorkerCompleted);

            // getCredentialBackgroundWorker
            getCredentialBackgroundWorker.WorkerSupportsCancellation = true;
            getCredentialBackgroundWorker.DoWork += new DoWorkEventHandler(getCredentialBackgroundWorker_DoWork);
            getCredentialBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(getCredentialBackgroundWorker_RunWorkerCompleted);

            // newMailExistsBackgroundWorker
            newMailExistsBackgroundWorker.WorkerSupportsCancellation = true;
            newMailExistsBackgroundWorker.DoWork += new DoWorkEventHandler(newMailExistsBackgroundWorker_DoWork);
            newMailExistsBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(newMailExistsBackgroundWorker_RunWorkerCompleted);
        }

        #endregion


        #region === BackgroundWorker Methods ========================================================

        /// <summary>
        /// Builds a duplex channel to the subscription endpoint that the factory supplies, looks up
        /// the caller's mailbox to use its Id as the subscription ID, and subscribes for new-mail
        /// status changes. Result is true once the remote Subscribe returns, false when there is no
        /// channel at all, and null when anything throws.
        /// </summary>
        private void subscribeBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Without a factory no new channel is built. A channel left from an earlier run,
                // if any, is then reused below.
                if (_proxyFactory != null)
                {
                    WcfClient.WcfClientConfigurationLoader.EndPoint SubscriptionBindingAndEndpointAddress = _proxyFactory.GetSubscriptionClientProxyEndpoint();
                    // InstanceContext(this) makes this object the callback instance, so the
                    // server's notifications reach this class's Publish method. The binding and
                    // address come from the factory's subscription endpoint.
                    DuplexChannelFactory<PubSub::ISubscription> dcf = new DuplexChannelFactory<PubSub::ISubscription>(
                        new InstanceContext(this), SubscriptionBindingAndEndpointAddress.Binding, SubscriptionBindingAndEndpointAddress.Address);
                    // CreateChannel does not open the channel. WCF opens it on the first call,
                    // which is the Subscribe below, so connection errors surface there and land in
                    // the catch.
                    _callBackProxy = dcf.CreateChannel();
                }

                if (_callBackProxy != null)
                {
                    // The previous subscription object is dropped and a fresh one is built, so
                    // values from an earlier run, such as an old SubscriptionID, never carry over.
                    if (_mailSubscription != null)
                    {
                        _mailSubscription = null;
                    }

                    _mailSubscription = new PubSubMail.MailSubscription();
                    // Without a credential, or when the service returns no mailbox, SubscriptionID
                    // keeps the value a new MailSubscription starts with. A non-null credential
                    // also needs _mailproxy; if it is null, the call throws and the catch ends the
                    // run.
                    if (_credential != null)
                    {
                        DtoMail.Mailbox mb = _mailproxy.GetUserMailBox(_credential);
                        if (mb != null)
                        {
                            _mailSubscription.SubscriptionID = mb.Id;
                        }
                    }

                    _mailSubscription.NewMailStatusChanged = true;
                    // Only the NewMailStatusChanged event is requested. Publish ignores any other event
                    // ID.
                    _callBackProxy.Subscribe(PubSubMail.EventIDType.NewMailStatusChanged, _mailSubscription);
                    // True is set only after the remote Subscribe has returned without throwing.
                    e.Result = true;
                }
                else
                {
                    // With no factory and no earlier channel, the run reports not subscribed
                    // without raising any exception.
                    e.Result = false;
                }

            }
            catch
            {
                // This is reached on any exception, with Result still null. Because cancellation
                // is not enabled on this worker, CancelAsync throws here and that exception
                // becomes the worker's error. In either case the completed handler ends up
                // reporting IsSubscribed false.
                if (subscribeBackgroundWorker.IsBusy)
                {
                    subscribeBackgroundWorker.CancelAsync();
                }
            }
        }

        /// <summary>
        /// Reports the subscribe outcome through ValidSubscriber when the worker ends. With no
        /// handler attached, the outcome is not kept anywhere.
        /// </summary>
        private void subscribeBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (ValidSubscriber != null)
                {
                    ValidSubscriberEventArgs iea = new ValidSubscriberEventArgs();
                    try
                    {
                        // Reading e.Result throws when DoWork ended with an error, and unboxing a
                        // null Result throws too. Both cases are reported as IsSubscribed false
                        // rather than as an exception.
                        iea.IsSubscribed = (bool)e.Result;
                    }
                    catch
                    {
                        iea.IsSubscribed = false;
                    }

                    ValidSubscriber(this, iea);
                }
            }
            catch
            {
                // This is reached mainly when a ValidSubscriber handler throws. The handlers are
                // then invoked a second time, now with IsSubscribed false.
                if (ValidSubscriber != null)
                {
                    ValidSubscriberEventArgs iea = new ValidSubscriberEventArgs();
                    iea.IsSubscribed = false;

                    ValidSubscriber(this, iea);
                }
            }
        }


        /// <summary>
        /// This replaces the factory, then the legacy proxy, then the mail proxy. If a step throws,
        /// the fields set by earlier steps keep their new values and the rest keep whatever they
        /// held before. A null argument throws here and is swallowed. Result is set to true only
        /// when all three steps succeed.
        /// </summary>
        private void createProxiesFromCustomConfigBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                ConfigFileObject cfo = e.Argument as ConfigFileObject;
                
                _proxyFactory = new WcfClient.WcfProxyFactory(cfo.ConfigFilename);

                _legacyMailproxy = _proxyFactory.newLegacyMailProxy();

                _mailproxy = _proxyFactory.newMailProxy();

                e.Result = true;
            }
            catch
            {
                if (createProxiesFromCustomConfigBackgroundWorker.IsBusy)
                {
                    createProxiesFromCustomConfigBackgroundWorker.CancelAsync();
                }

            }
        }

        /// <summary>
        /// Stores the outcome in createProxiesFromCustomConfigSucceeded, which the blocking wrapper
        /// reads after its wait loop, and raises CreateProxiesFromCustomConfigComplete with the
        /// same value.
        /// </summary>
        private void createProxiesFromCustomConfigBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Success needs DoWork to have finished (Result set) with both proxy fields
                // non-null; proxies from an earlier run do not count when this one threw.
                if (e.Result != null && _legacyMailproxy != null && _mailproxy != null)
                {
                    createProxiesFromCustomConfigSucceeded = true;
                    OnCreateProxiesFromCustomConfigComplete(createProxiesFromCustomConfigSucceeded);
                }
                else
                {
                    createProxiesFromCustomConfigSucceeded = false;
                    OnCreateProxiesFromCustomConfigComplete(createProxiesFromCustomConfigSucceeded);
                }
            }
            catch
            {
                createProxiesFromCustomConfigSucceeded = false;
                OnCreateProxiesFromCustomConfigComplete(createProxiesFromCustomConfigSucceeded);
            }
        }


        /// <summary>
        /// Looks up a credential through the legacy proxy from the logon values. A missing argument
        /// or a null _legacyMailproxy throws here and is swallowed, leaving Result null.
        /// </summary>
        private void getCredentialBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                CredentialObject co = e.Argument as CredentialObject;

                // A null agency is sent as an empty string. The user and message calls below apply
                // the same rule to their agency argument.
                if (co.Agency == null)
                {
                    co.Agency = string.Empty;
                }
                // The service result, which may be null, becomes Result. A null answer and a
                // swallowed exception look the same to the completed handler.
                e.Result = _legacyMailproxy.LegacyGetCredentialByLogOnId(co.LoginId, co.Password, co.System, co.ExePath, co.Agency);
            }
            catch
            {
                if (getCredentialBackgroundWorker.IsBusy)
                {
                    getCredentialBackgroundWorker.CancelAsync();
                }
            }
        }

        /// <summary>
        /// Turns the worker outcome into _credential and getCredentialSucceeded, then raises
        /// GetCredentialComplete with the same value.
        /// </summary>
        private void getCredentialBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The result is stored even when it is null, so a lookup that ends with a null
                // result also clears a credential kept from an earlier successful call.
                _credential = (DtoSecurity.Credential)e.Result;

                if (_credential != null)
                {
                    getCredentialSucceeded = true;
                    OnGetCredentialComplete(getCredentialSucceeded);
                }
                else
                {
                    getCredentialSucceeded = false;
                    OnGetCredentialComplete(getCredentialSucceeded);
                }
            }
            catch
            {
                getCredentialSucceeded = false;
                OnGetCredentialComplete(getCredentialSucceeded);
            }
        }

        /// <summary>
        /// Asks the mail service whether the captured credential's mailbox has new mail. Result is
        /// the returned bool, or stays null when anything throws, for example when _mailproxy is
        /// null because proxy setup has not run.
        /// </summary>
        private void newMailExistsBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                NewMailExistsObject obj = e.Argument as NewMailExistsObject;
                // The bool answer is boxed into Result for the completed handler to unbox.
                e.Result = _mailproxy.NewMailExists(obj.credential, obj.guid);
            }
            catch
            {
                if (newMailExistsBackgroundWorker.IsBusy)
                {
                    newMailExistsBackgroundWorker.CancelAsync();
                }
            }
        }

        /// <summary>
        /// Records whether new mail exists and raises NewMailExistsComplete. The blocking
        /// NewMailExists reads the same flag after its wait.
        /// </summary>
        private void newMailExistsBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A null Result, left when DoWork threw, fails to unbox and is read as no new
                // mail. A false value therefore means either no new mail or a failed check.
                try
                {
                    newMailExists = (bool)e.Result;
                }
                catch
                {
                    newMailExists = false;
                }
                OnNewMailExistsComplete(newMailExists);
            }
            catch
            {
                newMailExists = false;
                OnNewMailExistsComplete(newMailExists);
            }
        }
        #endregion


        #region === ILegacyMailBusinessMethodsAndProperties Methods =================================

        /// <summary>
        /// MailStatusChanged is raised from Publish and from OnNewMailStatusChanged. ProxyError
        /// carries the entry point name and the exception message. The three Complete events report
        /// the outcomes of the workers.
        /// </summary>
        public event NewMailPresentEventHandler MailStatusChanged;

        public event ProxyErrorEventHandler ProxyError;

        public event ValidSubscriberEventHandler ValidSubscriber;

        public event CreateProxiesFromCustomConfigCompleteEventHandler CreateProxiesFromCustomConfigComplete;

        public event GetCredentialCompleteEventHandler GetCredentialComplete;

        public event NewMailExistsCompleteEventHandler NewMailExistsComplete;


        /// <summary>
        /// Points the AppDomain at another configuration file, then writes to
        /// ConfigurationManager's non-public static fields through reflection so its next read
        /// loads that file instead of the cached settings. It copies the value of the second public
        /// field of the nested InitState type into s_initState and clears s_configSystem. If any of
        /// these members is not found by name, only the AppDomain setting changes and the cached
        /// settings stay in use.
        /// </summary>
        protected void ChangeConfigFile(string newConfigFilePath)
        {
            AppDomain.CurrentDomain.SetData("APP_CONFIG_FILE", newConfigFilePath);

            #region Reset for config file

            FieldInfo[] fis = null;
            Type t = typeof(ConfigurationManager).GetNestedType("InitState", BindingFlags.NonPublic);

            if (t != null)
            {
                fis = t.GetFields();
            }

            FieldInfo fi1 = typeof(ConfigurationManager).GetField("s_initState", BindingFlags.NonPublic | BindingFlags.Static);
            FieldInfo fi2 = typeof(ConfigurationManager).GetField("s_configSystem", BindingFlags.NonPublic | BindingFlags.Static);

            if ((fi1 != null) && (fi2 != null) && (fis != null))
            {
                fi1.SetValue(null, fis[1].GetValue(null));
                fi2.SetValue(null, null);
            }

            #endregion
        }

        /// <summary>
        /// Starts the subscribe worker and returns at once; the outcome arrives through
        /// ValidSubscriber. Call proxy setup first so a factory exists, and GetCredential first if
        /// the subscription should carry the mailbox Id.
        /// </summary>
        [ComVisible(true)]
        public void Subscribe()
        {
            try
            {
                // RunWorkerAsync on a busy worker throws InvalidOperationException, so this check
                // turns a repeated call into a silent no-op instead.
                if (!subscribeBackgroundWorker.IsBusy)
                {
                    subscribeBackgroundWorker.RunWorkerAsync();
                }
            }
            catch (FaultException ex)
            {
                // These handlers only see exceptions raised while starting the worker. Errors
                // inside the worker reach the caller as IsSubscribed false instead.
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "Subscribe";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
            }
            catch (Exception ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "Subscribe";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
            }
        }

        /// <summary>
        /// Unsubscribes each recorded event, then aborts the callback channel and both service
        /// proxies, returning true when every step ran. The first exception stops the remaining
        /// steps and yields false. The proxy fields keep their aborted objects, so proxy setup must
        /// run again before further service calls.
        /// </summary>
        [ComVisible(true)]
        public bool Unsubscribe()
        {
            try
            {
                // The loop runs before the null check on _callBackProxy below. With a null channel
                // and a non-empty list, the first call throws and the method returns false.
                foreach (PubSubMail.EventIDType eventType in _eventsList)
                {
                    _callBackProxy.UnSubscribe(eventType, _mailSubscription);
                }

                if (_callBackProxy != null)
                {
                    ((ICommunicationObject)_callBackProxy).Abort();
                }
                if (_callBackProxy != null)
                {
                    // Clearing the field makes the next Subscribe build a new channel when a
                    // factory exists, and report false when none does.
                    _callBackProxy = null;
                }
                // The cast expects the generated client class. If _legacyMailproxy holds another
                // implementation, the cast throws and the method returns false before _mailproxy
                // is aborted.
                if (_legacyMailproxy != null)
                {
                    ((LegacyMailServiceContractClient)_legacyMailproxy).Abort();
                }
                if (_mailproxy != null)
                {
                    ((MailServiceContractClient)_mailproxy).Abort();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Blocking form of proxy setup. It starts the worker with the config file name, waits up
        /// to timeout milliseconds, and returns the success flag. It returns false at once when a
        /// setup run is already in progress.
        /// </summary>
        [ComVisible(true)]
        public bool CreateProxiesFromCustomConfig(string configFilename, int timeout)
        {
            try
            {
                if (!createProxiesFromCustomConfigBackgroundWorker.IsBusy)
                {
                    ConfigFileObject cfo = new ConfigFileObject();
                    cfo.ConfigFilename = configFilename;

                    // The flag is cleared before starting, so only this run's completed handler
                    // can set it to true.
                    createProxiesFromCustomConfigSucceeded = false;
                    createProxiesFromCustomConfigBackgroundWorker.RunWorkerAsync(cfo);

                    // set bail-out on createProxiesFromCustomConfigBackgroundWorker if processing exceeds
                    // timeout specfied
                    for (int i = 0; i < timeout; i += 100)
                    {
                        // The wait is counted in 100 ms steps. For example, timeout 250 gives
                        // passes at i = 0, 100 and 200, so at most about 300 ms; a timeout of 0 or
                        // less skips the wait. DoEvents pumps the message queue so the worker's
                        // completion, when it is posted back to this thread, can run and set the
                        // flag before IsBusy is checked.
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);

                        if (createProxiesFromCustomConfigBackgroundWorker.IsBusy == false)
                        {
                            break;
                        }
                    }

                    // A run still going after the wait is only asked to cancel. DoWork does not
                    // read CancellationPending, so the run goes on and may still replace the
                    // proxies after this method has returned.
                    if (createProxiesFromCustomConfigBackgroundWorker.IsBusy)
                    {
                        createProxiesFromCustomConfigBackgroundWorker.CancelAsync();
                    }

                    // The completion event is raised here as well as from the completed handler. A
                    // run that finishes in time can therefore reach subscribers twice with the
                    // same value.
                    OnCreateProxiesFromCustomConfigComplete(createProxiesFromCustomConfigSucceeded);
                    return createProxiesFromCustomConfigSucceeded;
                }
                else
                {
                    return false;
                }
            }
            catch (FaultException ex)
            {
                // Exceptions here come from starting the worker or from completion-event handlers,
                // not from the proxy work itself, which the worker swallows.
                if (createProxiesFromCustomConfigBackgroundWorker.IsBusy)
                {
                    createProxiesFromCustomConfigBackgroundWorker.CancelAsync();
                }

                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "CreateProxiesFromCustomConfig";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
            catch (Exception ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "CreateProxiesFromCustomConfig";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }

                if (createProxiesFromCustomConfigBackgroundWorker.IsBusy)
                {
                    createProxiesFromCustomConfigBackgroundWorker.CancelAsync();
                }

                return false;
            }
        }

        /// <summary>
        /// Starts proxy setup and returns at once; the result arrives only through
        /// CreateProxiesFromCustomConfigComplete. The success flag is not cleared here, so it keeps
        /// its previous value until the completed handler runs.
        /// </summary>
        [ComVisible(true)]
        public void CreateProxiesFromCustomConfigAsync(string configFilename)
        {
            try
            {
                if (!createProxiesFromCustomConfigBackgroundWorker.IsBusy)
                {
                    ConfigFileObject cfo = new ConfigFileObject();
                    cfo.ConfigFilename = configFilename;
                    createProxiesFromCustomConfigBackgroundWorker.RunWorkerAsync(cfo);
                }
            }
            catch (FaultException ex)
            {
                if (createProxiesFromCustomConfigBackgroundWorker.IsBusy)
                {
                    createProxiesFromCustomConfigBackgroundWorker.CancelAsync();
                }

                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "CreateProxiesFromCustomConfigAsync";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
            }
            catch (Exception ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "CreateProxiesFromCustomConfigAsync";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }

                if (createProxiesFromCustomConfigBackgroundWorker.IsBusy)
                {
                    createProxiesFromCustomConfigBackgroundWorker.CancelAsync();
                }
            }
        }


        /// <summary>
        /// Blocking credential lookup with the same wait-and-cancel pattern as proxy setup. True
        /// means the service returned a non-null credential, which is then held in _credential for
        /// later calls. It needs the legacy proxy built by proxy setup.
        /// </summary>
        [ComVisible(true)]
        public bool GetCredential(string loginId, string password, string system, string exePath, string agency, int timeout)
        {
            try
            {
                // When a lookup is already running, this returns false at once, which callers
                // cannot tell apart from a failed lookup.
                if (!getCredentialBackgroundWorker.IsBusy)
                {
                    CredentialObject cObj = new CredentialObject();
                    cObj.LoginId = loginId;
                    cObj.Password = password;
                    cObj.System = system;
                    cObj.ExePath = exePath;
                    cObj.Agency = agency;

                    getCredentialSucceeded = false;
                    getCredentialBackgroundWorker.RunWorkerAsync(cObj);

                    // set bail-out on getCredentialBackgroundWorker if processing exceeds
                    // timeout specfied
                    for (int i = 0; i < timeout; i += 100)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);

                        if (getCredentialBackgroundWorker.IsBusy == false)
                        {
                            break;
                        }
                    }
                    
                    // As with proxy setup, a lookup that outlasts the timeout keeps running and
                    // can still replace _credential after this method has returned false.
                    if (getCredentialBackgroundWorker.IsBusy)
                    {
                        getCredentialBackgroundWorker.CancelAsync();
                    }
                    
                    // The event is raised here as well as in the completed handler, so a lookup
                    // that completes in time can reach GetCredentialComplete handlers twice.
                    OnGetCredentialComplete(getCredentialSucceeded);
                    return getCredentialSucceeded;
                }
                else
                {
                    return false;
                }
            }
            catch (FaultException ex)
            {
                if (getCredentialBackgroundWorker.IsBusy)
                {
                    getCredentialBackgroundWorker.CancelAsync();
                }

                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "GetCredential";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
            catch (Exception ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "GetCredential";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }

                if (getCredentialBackgroundWorker.IsBusy)
                {
                    getCredentialBackgroundWorker.CancelAsync();
                }

                return false;
            }
        }

        /// <summary>
        /// Starts the lookup and returns at once. The outcome comes through GetCredentialComplete,
        /// and the completed handler sets _credential; a busy worker makes the call a silent no-op.
        /// </summary>
        [ComVisible(true)]
        public void GetCredentialAsync(string loginId, string password, string system, string exePath, string agency)
        {
            try
            {
                if (!getCredentialBackgroundWorker.IsBusy)
                {
                    CredentialObject cObj = new CredentialObject();
                    cObj.LoginId = loginId;
                    cObj.Password = password;
                    cObj.System = system;
                    cObj.ExePath = exePath;
                    cObj.Agency = agency;
                    
                    getCredentialBackgroundWorker.RunWorkerAsync(cObj);
                }
            }
            catch (FaultException ex)
            {
                if (getCredentialBackgroundWorker.IsBusy)
                {
                    getCredentialBackgroundWorker.CancelAsync();
                }

                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "GetCredential";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
            }
            catch (Exception ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "GetCredential";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }

                if (getCredentialBackgroundWorker.IsBusy)
                {
                    getCredentialBackgroundWorker.CancelAsync();
                }
            }
        }

        /// <summary>
        /// Blocking check for new mail, using the credential held at this moment and Guid.Empty. It
        /// returns false when the check fails, times out or finds the worker busy, so false does
        /// not always mean there is no new mail.
        /// </summary>
        [ComVisible(true)]
        public bool NewMailExists(int timeout)
        {
            try
            {
                if (!newMailExistsBackgroundWorker.IsBusy)
                {
                    NewMailExistsObject obj = new NewMailExistsObject();
                    obj.credential = this._credential;
                    obj.guid = Guid.Empty;

                    // The flag is cleared so that a check that does not finish in time reads as
                    // false.
                    newMailExists = false;

                    newMailExistsBackgroundWorker.RunWorkerAsync(obj);

                    // set bail-out on newMailExistsBackgroundWorker if processing exceeds
                    // timeout specfied
                    for (int i = 0; i < timeout; i += 100) 
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);

                        if (newMailExistsBackgroundWorker.IsBusy == false)
                        {
                            break;
                        }
                    }

                    // A check still running is only asked to cancel. Its completed handler can
                    // later change newMailExists and raise NewMailExistsComplete after this method
                    // has returned.
                    if (newMailExistsBackgroundWorker.IsBusy)
                    {
                        newMailExistsBackgroundWorker.CancelAsync();
                    }
                    
                    OnNewMailExistsComplete(this.newMailExists);
                    return this.newMailExists;
                }
                else
                {
                    return false;
                }
            }
            catch (FaultException ex)
            {
                if (newMailExistsBackgroundWorker.IsBusy)
                {
                    newMailExistsBackgroundWorker.CancelAsync();
                }

                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "NewMailExists";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
            catch (Exception ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "NewMailExists";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                
                if (newMailExistsBackgroundWorker.IsBusy)
                {
                    newMailExistsBackgroundWorker.CancelAsync();
                }

                return false;
            }
        }

        /// <summary>
        /// Starts the check and returns at once; the answer arrives through NewMailExistsComplete.
        /// The newMailExists flag is not cleared first.
        /// </summary>
        [ComVisible(true)]
        public void NewMailExistsAsync()
        {
            try
            {
                if (!newMailExistsBackgroundWorker.IsBusy)
                {
                    NewMailExistsObject obj = new NewMailExistsObject();
                    obj.credential = this._credential;
                    obj.guid = Guid.Empty;

                    newMailExistsBackgroundWorker.RunWorkerAsync(obj);
                }
            }
            catch (FaultException ex)
            {
                if (newMailExistsBackgroundWorker.IsBusy)
                {
                    newMailExistsBackgroundWorker.CancelAsync();
                }

                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "NewMailExistsAsync";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
            }
            catch (Exception ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "NewMailExistsAsync";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }

                if (newMailExistsBackgroundWorker.IsBusy)
                {
                    newMailExistsBackgroundWorker.CancelAsync();
                }
            }
        }

        /// <summary>
        /// Sends one message through the legacy proxy with the held credential and returns the
        /// service's answer. Only fault, communication and timeout errors become ProxyError plus
        /// false. Any other exception, such as a NullReferenceException when proxy setup has not
        /// run, reaches the caller. FaultException derives from CommunicationException, so its
        /// catch must stay first.
        /// </summary>
        [ComVisible(true)]
        public bool SendMailMessage(string toFFCodesId, string subject, string body, string system, string agency)
        {
            try
            {
                // A null agency is sent as an empty string. Null values in the other arguments are
                // passed on unchanged.
                if (agency == null)
                {
                    agency = string.Empty;
                }

                return _legacyMailproxy.LegacySendMessage(toFFCodesId, subject, body, system, agency, _credential);
            }
            catch (FaultException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "SendMailMessage";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
            catch (CommunicationException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "SendMailMessage";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
            catch (TimeoutException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "SendMailMessage";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
        }

        /// <summary>
        /// Follows the same pattern as SendMailMessage. A null agency becomes empty, the held
        /// credential is appended, and only fault, communication and timeout errors are turned into
        /// ProxyError and false.
        /// </summary>
        [ComVisible(true)]
        public bool CreateInterfaceUser(string interfaceID, string agency, string system)
        {
            try
            {
                if (agency == null)
                {
                    agency = string.Empty;
                }

                return _legacyMailproxy.CreateInterfaceUser(interfaceID, agency, system, _credential);
            }
            catch (FaultException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "CreateInterfaceUser";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
            catch (CommunicationException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "CreateInterfaceUser";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
            catch (TimeoutException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "CreateInterfaceUser";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
        }

        /// <summary>
        /// Forwards every name and account field unchanged to the legacy service, with a null
        /// agency mapped to empty and the held credential appended. Errors follow the
        /// SendMailMessage pattern.
        /// </summary>
        [ComVisible(true)]
        public bool CreateMailUser(string officerID, string logonID, string lastName, string firstName, string middleName, 
                string suffixName, string prefixName, string agency, string pOrF, string groupName, string system, string connectString)
        {
            try
            {
                if (agency == null)
                {
                    agency = string.Empty;
                }

                return _legacyMailproxy.CreateMailUser(officerID, logonID, lastName, firstName, middleName, 
                                        suffixName, prefixName, agency, pOrF, groupName, system, connectString, _credential);
            }
            catch (FaultException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "CreateMailUser";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
            catch (CommunicationException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "CreateMailUser";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
            catch (TimeoutException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "CreateMailUser";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
        }

        /// <summary>
        /// Forwards the update, including the numeric status, without checking any value other than
        /// mapping a null agency to empty.
        /// </summary>
        [ComVisible(true)]
        public bool UpdateUser(string logonID, string officerID, string system, string lastName, string firstName, string middleName, 
                string namePrefix, string nameSuffix, string agency, string pOrF, int status, string emailUserId, string connectString)
        {
            try
            {
                if (agency == null)
                {
                    agency = string.Empty;
                }

                return _legacyMailproxy.UpdateUser(logonID, officerID, system, lastName, firstName, middleName, 
                                namePrefix, nameSuffix, agency, pOrF, status, emailUserId, connectString, _credential);
            }
            catch (FaultException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "UpdateUser";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
            catch (CommunicationException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "UpdateUser";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
            catch (TimeoutException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "UpdateUser";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
        }
      

        [ComVisible(true)]
        public bool ConvertMessage(string toFFCodesId, string fromFFCodesID, string subject, 
                string body, string SentTime, string SentDate, string ReadTime, string ReadDate, string RepliedTime, 
                string RepliedDate, string replyYN, string deliveryType, 
                string Status, string Folder, string system)
        {
            try
            {
                return false;
            }
            catch (FaultException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "ConvertMessage";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
            catch (CommunicationException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "ConvertMessage";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
            catch (TimeoutException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "ConvertMessage";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
        }

        [ComVisible(true)]
        public int MigrateMailUsers(string Agency, string PorF, string LegacyConnectString)
        {
            try
            {
                return 0;
            }
            catch (FaultException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "MigrateMailUsers";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return 0;
            }
            catch (CommunicationException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "MigrateMailUsers";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return 0;
            }
            catch (TimeoutException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "MigrateMailUsers";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return 0;
            }
        }

        /// <summary>
        /// Unlike the other forwarding methods, this normalizes no argument. The messageId,
        /// ReadTime and ReadDate go to the service exactly as given, together with the held
        /// credential.
        /// </summary>
        [ComVisible(true)]
        public bool MarkMessageRead(string messageId, string ReadTime, string ReadDate)
        {
            try
            {
                return _legacyMailproxy.MarkMessageRead(messageId, ReadTime, ReadDate, _credential);
            }
            catch (FaultException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "MarkMessageRead";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
            catch (CommunicationException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "MarkMessageRead";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
            catch (TimeoutException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "MarkMessageRead";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
        }

        [ComVisible(true)]
        public bool LegacyConvertFolder(string folderCode, string folderName, string Agency, string PorF)
        {
            try
            {
                return false;
            }
            catch (FaultException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "LegacyConvertFolder";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
            catch (CommunicationException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "LegacyConvertFolder";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
            catch (TimeoutException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "LegacyConvertFolder";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
        }

        [ComVisible(true)]
        public bool LegacyConvertGroup(string groupCode, string groupName, string Agency, string PorF)
        {
            try
            {
                return false;
            }
            catch (FaultException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "LegacyConvertGroup";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
            catch (CommunicationException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "LegacyConvertGroup";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
            catch (TimeoutException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "LegacyConvertGroup";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
        }

        /// <summary>
        /// The agency argument is named agencyCode here but follows the same null-to-empty rule
        /// before the call.
        /// </summary>
        [ComVisible(true)]
        public bool LegacySetUserStatus(string officerId, string system, bool active, string agencyCode)
        {
            try
            {
                if (agencyCode == null)
                {
                    agencyCode = string.Empty;
                }

                return _legacyMailproxy.LegacySetUserStatus(officerId, system, active, agencyCode, _credential);
            }
            catch (FaultException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "LegacySetUserStatus";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
            catch (CommunicationException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "LegacySetUserStatus";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
            catch (TimeoutException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "LegacySetUserStatus";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
        }

        /// <summary>
        /// Returns the service's answer as given. False comes both from the service and from a
        /// caught fault, communication or timeout error.
        /// </summary>
        [ComVisible(true)]
        public bool LegacyIsValidMailUser(string officerId, string system, string agencyCode)
        {
            try
            {
                if (agencyCode == null)
                {
                    agencyCode = string.Empty;
                }

                return _legacyMailproxy.LegacyIsValidMailUser(officerId, system, agencyCode, _credential);
            }
            catch (FaultException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "LegacyIsValidMailUser";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
            catch (CommunicationException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "LegacyIsValidMailUser";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
            catch (TimeoutException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "LegacyIsValidMailUser";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
        }

        /// <summary>
        /// The same null-to-empty rule applies to agencyCode. A false result may mean the id is
        /// taken or that the call failed, and ProxyError tells the two apart.
        /// </summary>
        [ComVisible(true)]
        public bool IsEmailUserIdAvailable(string emailUserId, string officerId, string system, string agencyCode)
        {
            try
            {
                if (agencyCode == null)
                {
                    agencyCode = string.Empty;
                }

                return _legacyMailproxy.IsEmailUserIdAvailable(emailUserId, officerId, system, agencyCode, _credential);
            }
            catch (FaultException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "IsEmailUserIdAvailable";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
            catch (CommunicationException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "IsEmailUserIdAvailable";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
            catch (TimeoutException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "IsEmailUserIdAvailable";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
        }

        /// <summary>
        /// The recipient list goes to the service as given; only agency is normalized.
        /// </summary>
        [ComVisible(true)]
        public bool SendMultiRecipientMessage(string GroupName, List<string> recipientList, string subject, string body, string system, string agency)
        {
            try
            {
                if (agency == null)
                {
                    agency = string.Empty;
                }

                return _legacyMailproxy.SendMultiRecipientMessage(GroupName, recipientList, subject, body, system, agency, _credential);
            }
            catch (FaultException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "SendMultiRecipientMessage";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
            catch (CommunicationException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "SendMultiRecipientMessage";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
            catch (TimeoutException ex)
            {
                if (ProxyError != null)
                {
                    ProxyErrorEventArgs pea = new ProxyErrorEventArgs();
                    pea.MethodName = "SendMultiRecipientMessage";
                    pea.ErrorMessage = ex.Message.ToString();
                    ProxyError(this, pea);
                }
                return false;
            }
        }

        /// <summary>
        /// Raises MailStatusChanged directly from a mailbox Id and a flag. Guid.ToString turns the
        /// Id into a 36-character hyphenated string for MailBoxName. The method is hidden from COM.
        /// </summary>
        [ComVisible(false)]
        public void OnNewMailStatusChanged(Guid mailboxId, bool newMailExists)
        {
            if (MailStatusChanged != null)
            {
                MailStatusChangedEventArgs msce = new MailStatusChangedEventArgs();
                msce.MailBoxName = mailboxId.ToString();
                msce.NewMailPresent = newMailExists;

                MailStatusChanged(this, msce);
            }
        }

        /// <summary>
        /// Raises CreateProxiesFromCustomConfigComplete with the given outcome. Both the completed
        /// handler and the blocking wrapper call it.
        /// </summary>
        [ComVisible(false)]
        public void OnCreateProxiesFromCustomConfigComplete(bool succeeded)
        {
            if (CreateProxiesFromCustomConfigComplete != null)
            {
                CreateProxiesFromCustomConfigCompleteEventArgs cpfcce = new CreateProxiesFromCustomConfigCompleteEventArgs();
                cpfcce.Succeeded = succeeded;

                CreateProxiesFromCustomConfigComplete(this, cpfcce);
            }
        }

        /// <summary>
        /// Raises GetCredentialComplete with the given outcome. Both the completed handler and the
        /// blocking GetCredential call it.
        /// </summary>
        [ComVisible(false)]
        public void OnGetCredentialComplete(bool succeeded)
        {
            if (GetCredentialComplete != null)
            {
                GetCredentialCompleteEventArgs gcce = new GetCredentialCompleteEventArgs();
                gcce.Succeeded = succeeded;

                GetCredentialComplete(this, gcce);
            }
        }

        /// <summary>
        /// Raises NewMailExistsComplete with the given flag. Both the completed handler and the
        /// blocking NewMailExists call it.
        /// </summary>
        [ComVisible(false)]
        public void OnNewMailExistsComplete(bool newMailExists)
        {
            if (NewMailExistsComplete != null)
            {
                NewMailExistsCompleteEventArgs nmece = new NewMailExistsCompleteEventArgs();
                nmece.NewMailExists = newMailExists;

                NewMailExistsComplete(this, nmece);
            }
        }

        #endregion

        
        #region === IPublishing Methods =============================================================

        /// <summary>
        /// This is the callback entry point for the duplex subscription channel. The event is
        /// picked from e.EventID, not from the eventIDType argument, so the two may disagree
        /// without effect. A null DTO raises nothing, and the mailbox Id reaches handlers as text.
        /// </summary>
        public void Publish(QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.MailSubscriptionDTO e, QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType eventIDType)
        {
            if (e != null)
            {
                PubSubMail.EventIDType idEventType = e.EventID;

                switch (idEventType)
                {
                    case PubSubMail.EventIDType.NewMailStatusChanged:
                        if (MailStatusChanged != null)
                        {
                            MailStatusChangedEventArgs mcea = new MailStatusChangedEventArgs();
                            mcea.MailBoxName = e.MailboxId.ToString();
                            mcea.NewMailPresent = e.NewMailExists;

                            MailStatusChanged(this, mcea);
                        }
                        break;
                }
            }
        }
        
        #region === BEGIN/END Methods for interface contract compatibility -> placeholders locally ====

        /// <summary>
        /// Returns null and never invokes the callback, and the matching End method does nothing.
        /// Every Begin/End pair below behaves the same way and is hidden from COM.
        /// </summary>
        [ComVisible(false)]
        public IAsyncResult BeginOnMailboxFolderStructureChanged(Guid mailboxId, AsyncCallback callback, object asyncState)
        {
            return (null);
        }

        [ComVisible(false)]
        public void EndOnMailboxFolderStructureChanged(IAsyncResult result)
        {
        }

        [ComVisible(false)]
        public IAsyncResult BeginOnTrashEmptied(Guid mailboxId, Guid trashFolderId, AsyncCallback callback, object asyncState)
        {
            return (null);
        }

        [ComVisible(false)]
        public void EndOnTrashEmptied(IAsyncResult result)
        {
        }

        [ComVisible(false)]
        public IAsyncResult BeginOnMbMessageModified(Guid mailboxId, DtoMail.MailMessageListItem mailMessageListItem, DtoMail.MailMessage message,
                                                AsyncCallback callback, object asyncState)
        {
            return (null);
        }

        [ComVisible(false)]
        public void EndOnMbMessageModified(IAsyncResult result)
        {
        }

        [ComVisible(false)]
        public IAsyncResult BeginOnNewMbMessageAdded(Guid mailboxId, Guid mbFolderId, DtoMail.MailMessageListItem mailMessageListItem, DtoMail.MailMessage message, AsyncCallback callback, object asyncState)
        {
            return (null);
        }

        [ComVisible(false)]
        public void EndOnNewMbMessageAdded(IAsyncResult result)
        {
        }

        [ComVisible(false)]
        public IAsyncResult BeginOnMbMessageMoved(Guid mailboxId, Guid mbMessageId, Guid destinationMbFolderId, AsyncCallback callback, object asyncState)
        {
            return (null);
        }

        [ComVisible(false)]
        public void EndOnMbMessageMoved(IAsyncResult result)
        {
        }

        [ComVisible(false)]
        public IAsyncResult BeginOnFlushCache(Guid mailboxId, AsyncCallback callback, object asyncState)
        {
            return (null);
        }

        [ComVisible(false)]
        public void EndOnFlushCache(IAsyncResult result)
        {
        }

        [ComVisible(false)]
        public IAsyncResult BeginOnNewMailStatusChanged(Guid mailboxId, bool newMailExists, AsyncCallback callback, object asyncState)
        {
            return (null);
        }

        [ComVisible(false)]
        public void EndOnNewMailStatusChanged(IAsyncResult result)
        {
        }

        [ComVisible(false)]
        public IAsyncResult BeginOnMbMessageDeleted(Guid mailboxId, Guid mbMessageId, AsyncCallback callback, object asyncState)
        {
            return (null);
        }

        [ComVisible(false)]
        public void EndOnMbMessageDeleted(IAsyncResult result)
        {
        }

        [ComVisible(false)]
        public IAsyncResult BeginOnFolderConverted(Guid mailboxId, string userBeingConverted, string totalUsersToConvert, string folderBeingConverted, string totalFoldersToConvert, AsyncCallback callback, object asyncState)
        {
            return (null);
        }

        [ComVisible(false)]
        public void EndOnFolderConverted(IAsyncResult result)
        {
        }

        [ComVisible(false)]
        public IAsyncResult BeginOnFolderConversionCompleted(Guid mailboxId, bool isComplete, AsyncCallback callback, object asyncState)
        {
            return (null);
        }

        [ComVisible(false)]
        public void EndOnFolderConversionCompleted(IAsyncResult result)
        {
        }

        #endregion

        #endregion
    }
}
