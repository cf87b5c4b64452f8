/*
 * Hosts the connector for the Melvato field-ops interface. It is driven by an EventBoard that it
 * subscribes to, and it reports progress back by posting trace and host-status events to that
 * board. The constructor fails unless the license check passes. StartMelvatoInterface then runs a
 * background loop: each pass reads two stored settings records, merges them with the JSON app
 * settings into an InterfaceConfiguration, sets the global Serilog logger, and builds and runs the
 * connector until it ends. StopMelvatoInterface cancels the shared token source, which ends that
 * loop.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using Microsoft.Extensions.Configuration;

using Melvato.Connector;
using Melvato.Connector.DTO.Models;

using Serilog;
using Serilog.Core;

using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.CF;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Data;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.EventArgs;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.UN;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Vehicle;
using QuaveVik.Zalvero.MobileDevice.Messages;
using QuaveVik.Zalvero.FieldOps.Melvato;
using QuaveVik.Zalvero.State.Generic.CommonUtils;
using QuaveVik.Zalvero.State.Generic.DataAccess.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Events;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

#endregion Imports

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.Managers.Melvato
{
    public class MelvatoConnectionManager : IEventBoardSubscriber
    {
        #region Private Fields

        /// <summary>
        /// Shared board used both to receive trace toggles and to post every status, trace and
        /// start/stop event this class produces.
        /// </summary>
        private EventBoard _eventBoard;
        private bool _traceOn;

        /// <summary>
        /// Supplies the current system, the department registration string used in the license
        /// check, and the disk path passed to the settings reader.
        /// </summary>
        private QuasaLin _quasaLin;

        /// <summary>
        /// Passed as the agency default when reading the FOConfig setting; the FOConnect read
        /// passes an empty string instead.
        /// </summary>
        private string defaultAgencyID = "<Default>";
        /// <summary>
        /// Replaced on every pass of the run loop, so it only ever holds the builder for the
        /// current run.
        /// </summary>
        private InterfaceBuilder<RunContext> _interfaceBuilder;
        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Subscribes to the board before checking the license, so trace events posted during the
        /// check go through an already-registered subscriber. Any failed or thrown license check
        /// ends in the exception below, so callers never get a half-built instance.
        /// </summary>
        public MelvatoConnectionManager(EventBoard eventBoard, QuasaLin quasaLin, ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _quasaLin = quasaLin;
            _zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;

            if (!InitializeClass())
            {
                throw new Exception("Unable to initialize Melvato Connection Manager");
            }
        }

        #endregion Public Constructors

        #region IEventBoardSubscriber Implementation

        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            // Only trace-on events are handled; every other event type posted on the board is
            // ignored.
            if (e is QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs)
            {
                OnTraceOn(sender, (QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs)e);
                return;
            }
        }

        #endregion IEventBoardSubscriber Implementation

        #region Private Methods

        private bool InitializeClass()
        {
            if (!CheckValidLicense())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the license manager from the system's Description attribute and the registration
        /// number, then asks for the enFUSION license type. If that license is missing, it shows a
        /// modal error and exits the process once OK is returned; if the dialog returns any other
        /// result, it returns false. Any exception is posted as a trace error and also yields
        /// false.
        /// </summary>
        private bool CheckValidLicense()
        {
            bool retBool = false;
            try
            {
                using (var licMgr = new LicenseManager(_quasaLin))
                {
                    // The system code is the Description attribute of the current system value. The
                    // serial number comes from the department's registration string.
                    licMgr.SystemCode = EnumExtensions.GetAttribute<ZalveroSystem>(PerformEnumerationAttributeField.Description, _quasaLin.CurrentSystem);

                    // The registration object is disposed right after its number is copied, so
                    // only the serial number value outlives this block.
                    using (var regMgr = new ZALVERORegistration(_quasaLin.Depart.ZALVERORegString))
                    {
                        licMgr.SerialNumber = regMgr.RegistrationNumber;
                    }

                    if (!licMgr.Licensed(LicenseType.enFUSION))
                    {
                        _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("MelvatoConnectionManager", "CheckValidLicense", "No FieldOps License Found", TraceLevel.Error));

                        if (MessageBox.Show("This agency is not licensed for this application", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK)
                        {
                            Environment.Exit(0);
                        }
                    }
                    else
                    {
                        retBool = true;
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("MelvatoConnectionManager", "CheckValidLicense", "Error-" + ex.ToString(), TraceLevel.Error));
            }

            return retBool;
        }
        private readonly string _settingFOConfigID = "FOConfig";
        private readonly string _settingFOConnectionID = "FOConnect";
        private CancellationTokenSource _cts;

        /// <summary>
        /// Returns true and posts the success trace as soon as the task is queued, without waiting
        /// for it. Failures inside the loop are reported only through later event-board posts.
        /// </summary>
        public bool StartMelvatoInterface()
        {
            // Each call replaces the token source, so StopMelvatoInterface cancels only the most
            // recently started task.
            _cts = new CancellationTokenSource();
            // The progress reporter is created with an empty handler and is not passed on.
            var progress = new Progress<string>(value =>
            {
            });

            try
            {
                // The task is not awaited, so the try block only observes exceptions raised while
                // queuing it, not exceptions from the loop itself.
                Task.Run(() => StartMelvatoInterfaceTask(_cts));
            }
            catch (OperationCanceledException e)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("MelvatoConnectionManager", "StartMelvatoInterface", "OpCancel Error-" + e.ToString(), TraceLevel.Error));
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("MelvatoConnectionManager", "StartMelvatoInterface", "Error-" + e.ToString(), TraceLevel.Error));
            }

            _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("MelvatoConnectionManager", "StartMelvatoInterface", "Melvato Interface Started Successfully", TraceLevel.Info));

            return true;
        }

        /// <summary>
        /// Runs on a thread-pool thread. Each pass reloads all settings and rebuilds the connector,
        /// then blocks until that run ends. If a run ends without cancellation, the loop starts a
        /// fresh one. The result is discarded by StartMelvatoInterface, so failures are reported
        /// only through event-board posts.
        /// </summary>
        private bool StartMelvatoInterfaceTask(CancellationTokenSource cts)
        {
            bool retBool = false;

            try
            {
                // The loop re-reads settings every pass, so changes made in the stored settings
                // take effect when a run ends on its own and the next pass begins.
                while (!cts.IsCancellationRequested)
                {
                    cts.Token.ThrowIfCancellationRequested();
                    var settings = new ZalveroSettings(_eventBoard, _quasaLin.Disk(2));
                    var interfaceConfiguration = new InterfaceConfiguration();
                    // Both setting reads happen before either result is checked. An empty
                    // FOConnect result is reported first, and in that case the FOConfig result is
                    // never examined.
                    string setResult = settings.GetSetting(_settingFOConfigID, "MPS", _zalveroInterfaceSettingsStruct.ModuleID.ToString(), defaultAgencyID, _zalveroInterfaceSettingsStruct.MsgIntWKSServerID, true);
                    FieldOpsConnConfigString connSettings = null;

                    string connectResult = settings.GetSetting(_settingFOConnectionID, "MPS", _zalveroInterfaceSettingsStruct.ModuleID.ToString(), "", _zalveroInterfaceSettingsStruct.MsgIntWKSServerID, true);
                    if (!string.IsNullOrEmpty(connectResult))
                    {
                        connSettings = new FieldOpsConnConfigString();
                        connSettings.tRecBuffer = connectResult;
                        connSettings.AutoTrimFields = true;
                    }
                    else
                    {
                        _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("MelvatoConnectionManager", "StartMelvatoInterfaceTask", "Error-Unable to find a default FieldOpsConnection Setting", TraceLevel.Error));
                        // These early returns skip the stopped events posted at the end, so
                        // listeners get only the trace error.
                        return retBool;
                    }

                    // Both JSON files are required (optional is false). A missing file throws, the
                    // catch below handles it, and the loop ends with stopped events posted.
                    IConfigurationRoot configuration = new ConfigurationBuilder()
                                                       .AddJsonFile("appsettings.json", false, false)
                                                       .AddJsonFile("appsettings.environment.json", false)
                                                       .Build();

                    configuration.GetSection("InterfaceConfiguration").Bind(interfaceConfiguration);

                    // The feature sets are replaced after binding, so any feature lists bound from
                    // the JSON section are discarded and only the settings record decides them.
                    interfaceConfiguration.SupportedInterfaceFeatures = new HashSet<InterfaceFeatureV1>();
                    interfaceConfiguration.CustomerDisabledInterfaceFeatures = new HashSet<InterfaceFeatureV1>();

                    if (!string.IsNullOrEmpty(setResult))
                    {
                        _eventBoard.PostEvent(this, new HostStatusEventArgs("Loading Interface Configuration"));

                        FieldOpsConfigString tHost = new FieldOpsConfigString();
                        tHost.tRecBuffer = setResult;

                        tHost.AutoTrimFields = true;
                        // GeneralAvailability here and Messaging below are added whenever a config
                        // record exists. Every other feature goes into exactly one of the two
                        // sets, depending on whether its flag is exactly "Y".
                        interfaceConfiguration.SupportedInterfaceFeatures.Add(InterfaceFeatureV1.GeneralAvailability);

                        if (tHost.UseAVLYN == "Y")
                        {
                            interfaceConfiguration.SupportedInterfaceFeatures.Add(InterfaceFeatureV1.PositionsAvl);
                        }
                        else
                        {
                            interfaceConfiguration.CustomerDisabledInterfaceFeatures.Add(InterfaceFeatureV1.PositionsAvl);
                        }
                        if (tHost.UserAssignmentYN == "Y")
                        {
                            interfaceConfiguration.SupportedInterfaceFeatures.Add(InterfaceFeatureV1.UserAssignToEmergencyResource);
                        }
                        else
                        {
                            interfaceConfiguration.CustomerDisabledInterfaceFeatures.Add(InterfaceFeatureV1.UserAssignToEmergencyResource);
                        }
                        if (tHost.AddNarrativeToCFSYN == "Y")
                        {
                            interfaceConfiguration.SupportedInterfaceFeatures.Add(InterfaceFeatureV1.AddNarrativeToCfs);
                        }
                        else
                        {
                            interfaceConfiguration.CustomerDisabledInterfaceFeatures.Add(InterfaceFeatureV1.AddNarrativeToCfs);
                        }
                        if (tHost.AllowUserLogOffYN == "Y")
                        {
                            interfaceConfiguration.SupportedInterfaceFeatures.Add(InterfaceFeatureV1.UserLogoff);
                        }
                        else
                        {
                            interfaceConfiguration.CustomerDisabledInterfaceFeatures.Add(InterfaceFeatureV1.UserLogoff);
                        }
                        if (tHost.CaseSearchYN == "Y")
                        {
                            interfaceConfiguration.SupportedInterfaceFeatures.Add(InterfaceFeatureV1.CaseSearch);
                        }
                        else
                        {
                            interfaceConfiguration.CustomerDisabledInterfaceFeatures.Add(InterfaceFeatureV1.CaseSearch);
                        }
                        if (tHost.ChangeStatusYN == "Y")
                        {
                            interfaceConfiguration.SupportedInterfaceFeatures.Add(InterfaceFeatureV1.Statusing);
                        }
                        else
                        {
                            interfaceConfiguration.CustomerDisabledInterfaceFeatures.Add(InterfaceFeatureV1.Statusing);
                        }
                        // One media flag controls four media-type features together. For example,
                        // "N" places photo, audio, note and narrative in the disabled set.
                        if (tHost.MediaUploadYN == "Y")
                        {
                            interfaceConfiguration.SupportedInterfaceFeatures.Add(InterfaceFeatureV1.AcceptsPhotoMediaType);
                            interfaceConfiguration.SupportedInterfaceFeatures.Add(InterfaceFeatureV1.AcceptsAudioRecordingMediaType);
                            interfaceConfiguration.SupportedInterfaceFeatures.Add(InterfaceFeatureV1.AcceptsNoteMediaType);
                            interfaceConfiguration.SupportedInterfaceFeatures.Add(InterfaceFeatureV1.AcceptsNarrativeMediaType);
                        }
                        else
                        {
                            interfaceConfiguration.CustomerDisabledInterfaceFeatures.Add(InterfaceFeatureV1.AcceptsPhotoMediaType);
                            interfaceConfiguration.CustomerDisabledInterfaceFeatures.Add(InterfaceFeatureV1.AcceptsAudioRecordingMediaType);
                            interfaceConfiguration.CustomerDisabledInterfaceFeatures.Add(InterfaceFeatureV1.AcceptsNoteMediaType);
                            interfaceConfiguration.CustomerDisabledInterfaceFeatures.Add(InterfaceFeatureV1.AcceptsNarrativeMediaType);
                        }
                        if (tHost.UseDeviceAVLYN == "Y")
                        {
                            interfaceConfiguration.SupportedInterfaceFeatures.Add(InterfaceFeatureV1.DeviceAvlTransmission);
                        }
                        else
                        {
                            interfaceConfiguration.CustomerDisabledInterfaceFeatures.Add(InterfaceFeatureV1.DeviceAvlTransmission);
                        }

                        interfaceConfiguration.SupportedInterfaceFeatures.Add(InterfaceFeatureV1.Messaging);

                    }
                    else
                    {
                        _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("MelvatoConnectionManager", "StartMelvatoInterfaceTask", "Error-Unable to find a default FieldOps Setting", TraceLevel.Error));
                        return retBool;
                    }

                    // An empty interval falls back to 90 seconds, while "30" gives 30. A
                    // non-numeric value makes Convert.ToInt32 throw, which ends the loop through
                    // the catch below.
                    if (string.IsNullOrEmpty(connSettings.ExistenceCheckInterval))
                    {
                        interfaceConfiguration.ExistenceCheckPeriodInSeconds = 90;
                    }
                    else
                    {
                        interfaceConfiguration.ExistenceCheckPeriodInSeconds = Convert.ToInt32(connSettings.ExistenceCheckInterval);
                    }

                    // An empty poll interval defaults to 5000 ms. Otherwise the stored text is
                    // used directly as milliseconds.
                    if (string.IsNullOrEmpty(connSettings.PollInterval))
                    {
                        interfaceConfiguration.PushIntervalInMilliseconds = 5000;
                    }
                    else
                    {
                        interfaceConfiguration.PushIntervalInMilliseconds = Convert.ToInt32(connSettings.PollInterval);
                    }

                    // Geocoding is enabled only for an exact "Y"; any other value, including
                    // lowercase "y", disables it.
                    interfaceConfiguration.GoogleMaps.EnableGeocoding = connSettings.EnableGeoCodeYN == "Y";
                    interfaceConfiguration.GoogleMaps.ApiKey = connSettings.GoogleAPIKey.Trim();

                    _eventBoard.PostEvent(this, new HostStatusEventArgs("Loading API Key"));
                    // Reads the file version of the executing assembly and reports it as both the
                    // interface and the connector implementation version.
                    interfaceConfiguration.Version = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
                    interfaceConfiguration.ConnectorImplementationVersion = interfaceConfiguration.Version;

                    interfaceConfiguration.MorseL.MaxRecordBatch = 100;


                    interfaceConfiguration.Communication.AllowMelvatoToRequestMoreTime = true;
                    // The connector's own timeout here is 120000 ms, more than twice the 50000 ms
                    // response timeout set for Melvato.
                    interfaceConfiguration.MorseL.TimeoutInMilliSeconds = 120000;
                    interfaceConfiguration.Communication.MelvatoResponseTimeoutInMilliSeconds = 50000;

                    interfaceConfiguration.MelvatoCertificate = new MelvatoCertificateSettings();
                    interfaceConfiguration.MelvatoCertificate.CertificatePath = connSettings.CertName.Trim();
                    interfaceConfiguration.MelvatoCertificate.CertificatePassphrase = connSettings.CertPassword.Trim();


                    interfaceConfiguration.MelvatoUriSsl = connSettings.URL.Trim();


                    _eventBoard.PostEvent(this, new HostStatusEventArgs("Creating Logger"));
                    // Sets the process-wide Serilog logger, so the change affects every user of
                    // Log.Logger and not only this connector. "Debug" uses the same Verbose
                    // minimum as "Verbose". A value that matches none of the four keeps whatever
                    // Log.Logger already holds.
                    if (connSettings.LogLevel == "Verbose")
                    {
                        Log.Logger = new LoggerConfiguration()
                                     .MinimumLevel.Verbose() // set minimum level
                                     .WriteTo.ColoredConsole(outputTemplate:
                                                             "[{Timestamp:yyyy-MM-dd HH:mm:ss 'GMT'} {EventCode} {Level} {OrleansLoggerType} {Caller} {IPEndPoint} {SourceContext}]: {Message}{NewLine}{Exception}{NewLine}")
                                     .WriteTo.RollingFile(@"Logs\FO-{Date}.log", outputTemplate:
                                                          "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level}] {Message}{NewLine}{Exception}"
                                                        , fileSizeLimitBytes: (1 << 30) /* 1 gig */)
                                     .CreateLogger();
                    }
                    else if (connSettings.LogLevel == "Warning")
                    {
                        Log.Logger = new LoggerConfiguration()
                                     .MinimumLevel.Warning() // set minimum level
                                     .WriteTo.ColoredConsole(outputTemplate:
                                                             "[{Timestamp:yyyy-MM-dd HH:mm:ss 'GMT'} {EventCode} {Level} {OrleansLoggerType} {Caller} {IPEndPoint} {SourceContext}]: {Message}{NewLine}{Exception}{NewLine}")
                                     .WriteTo.RollingFile(@"Logs\FO-{Date}.log", outputTemplate:
                                                          "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level}] {Message}{NewLine}{Exception}"
                                                        , fileSizeLimitBytes: (1 << 30) /* 1 gig */)
                                     .CreateLogger();
                    }
                    else if (connSettings.LogLevel == "Debug")
                    {
                        Log.Logger = new LoggerConfiguration()
                                     .MinimumLevel.Verbose() // set minimum level
                                     .WriteTo.ColoredConsole(outputTemplate:
                                                             "[{Timestamp:yyyy-MM-dd HH:mm:ss 'GMT'} {EventCode} {Level} {OrleansLoggerType} {Caller} {IPEndPoint} {SourceContext}]: {Message}{NewLine}{Exception}{NewLine}")
                                     .WriteTo.RollingFile(@"Logs\FO-{Date}.log", outputTemplate:
                                                          "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level}] {Message}{NewLine}{Exception}"
                                                        , fileSizeLimitBytes: (1 << 30) /* 1 gig */)
                                     .CreateLogger();
                    }
                    else if (connSettings.LogLevel == "Error")
                    {
                        Log.Logger = new LoggerConfiguration()
                                     .MinimumLevel.Error() // set minimum level
                                     .WriteTo.ColoredConsole(outputTemplate:
                                                             "[{Timestamp:yyyy-MM-dd HH:mm:ss 'GMT'} {EventCode} {Level} {OrleansLoggerType} {Caller} {IPEndPoint} {SourceContext}]: {Message}{NewLine}{Exception}{NewLine}")
                                     .WriteTo.RollingFile(@"Logs\FO-{Date}.log", outputTemplate:
                                                          "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level}] {Message}{NewLine}{Exception}"
                                                        , fileSizeLimitBytes: (1 << 30) /* 1 gig */)
                                     .CreateLogger();
                    }

                    Log.Information("Opening Builder");

                    _eventBoard.PostEvent(this, new HostStatusEventArgs("Opening Builder"));

                    // The delegate type is named here as a generic argument, and the builder is
                    // given the configuration and the logger chosen above.
                    _interfaceBuilder = new InterfaceBuilder<RunContext>()
                                        .UseDelegate<ZalveroMelvatoDelegate>()
                                        .UseConfiguration(interfaceConfiguration)
                                        .UseLogger(Log.Logger);


                    Log.Information(">>> Running Builder");
                    _eventBoard.PostEvent(this, new HostStatusEventArgs("Running Builder"));
                    // Run receives the loop's token, so cancelling _cts reaches both the connector
                    // run and the loop condition.
                    var task = _interfaceBuilder.Build().Run(cts.Token);
                    _eventBoard.PostEvent(this, new HostStatusEventArgs("Initializing CadXBus"));

                    // Posted as soon as Run returns its task, before the run completes; listeners
                    // get it again on every pass of the loop.
                    _eventBoard.PostEvent(this, new HostInterfaceStartedEventArgs(true));

                    // Blocks the worker thread until this run ends. If Wait throws, control goes
                    // to the catch below, which also ends the loop.
                    task.Wait();
                }

                // Reached when the loop condition sees cancellation. Stopped events are posted
                // only if cancellation was actually requested.
                if (cts.IsCancellationRequested)
                {
                    _eventBoard.PostEvent(this, new HostStatusEventArgs("Interface Stopped"));
                    _eventBoard.PostEvent(this, new HostInterfaceStoppedEventArgs(true));
                }
            }

            catch (Exception e)
            {
                // Exceptions go to the Serilog logger at Information level rather than to the
                // event board, and the standard stopped events follow.
                Log.Information("MelvatoConnectionManager-Exception-" + e.ToString());
                _eventBoard.PostEvent(this, new HostStatusEventArgs("Interface Stopped"));
                _eventBoard.PostEvent(this, new HostInterfaceStoppedEventArgs(true));
            }
            return retBool;
        }

        /// <summary>
        /// Always returns true and always posts the stopping status. Before any start, _cts is null
        /// and nothing is cancelled. After a start, cancellation takes effect when the running
        /// task's Wait returns, or when the loop next checks the token.
        /// </summary>
        public bool StopMelvatoInterface()
        {
            bool retBool = true;
            _eventBoard.PostEvent(this, new HostStatusEventArgs("Stopping Interface"));
            if (_cts != null)
            {
                _cts.Cancel();
            }

            return retBool;
        }

        #endregion Private Methods

        #region EventHandlerMethods

        /// <summary>
        /// Stores the latest trace flag posted on the board; a later trace-on event overwrites it.
        /// </summary>
        protected void OnTraceOn(object sender, QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion EventHandlerMethods
    }
}
