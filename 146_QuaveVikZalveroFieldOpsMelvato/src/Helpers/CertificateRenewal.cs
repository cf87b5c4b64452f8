/*
 * Renews a client certificate by running OpenSSL and calling a renewal web service.
 * ProcessRenewalAsync reads two settings, loads the current certificate from the file named in the
 * connection setting, and checks its expiry against the configured interval, asking the user
 * whether to continue when renewal is not yet due. GenerateCertificateSigningRequest extracts the
 * private key and builds a CSR, RequestCertificateRenewal posts it and rebuilds a PKCS#12 from the
 * returned certificate, and the result overwrites the old file. TestConnectionString uses the same
 * renewal setting to probe a connector-info URL. Most failures are posted as trace events on the
 * EventBoard rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using Newtonsoft.Json;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers
{
    /// <summary>
    /// Shape of the JSON body returned by the renewal endpoint; RequestCertificateRenewal treats
    /// Payload as the PEM certificate when Success is true and as the error text to log when it is
    /// false.
    /// </summary>
    public class RenewResponse
    {
        public bool Success { get; set; }
        public string Payload { get; set; }
    }

    public class CertificateRenewal : IEventBoardSubscriber, IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Passed to each SettingsManager this class creates; Dispose sets it to null.
        /// </summary>
        private QuasaLin _quasaLin;
        /// <summary>
        /// Receives every trace event this class posts; Dispose sets it to null.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// Updated whenever a TraceOnEventArgs is posted on the event board.
        /// </summary>
        private bool _traceOn;
        private bool _disposed;
        /// <summary>
        /// Setting IDs passed to GetSetting: the first gives the renewal setting parsed by
        /// FieldOpsRenewCertConfigString, the second the connection setting parsed by
        /// FieldOpsConnConfigString.
        /// </summary>
        private const string _settingIDforRenewCert = "FORenewCer";
        private const string _settingFOConnectionID = "FOConnect";

        #endregion

        #region Constructors

        public CertificateRenewal(QuasaLin quasaLin, EventBoard eventBoard, bool traceOn)
        {
            _quasaLin = quasaLin;
            _eventBoard = eventBoard;
            _traceOn = traceOn;
        }

        #endregion
        #region EventHandlers

        /// <summary>
        /// Receives every event posted to the board; only TraceOnEventArgs changes state here, and
        /// all other event types are ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            //process trace on events
            if (e is TraceOnEventArgs args)
            {
                OnTraceOn(sender, args);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn; //trace on
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Returns true only when a renewed certificate has been written over the file at CertName;
        /// each early exit posts an error trace and returns false, and an exception is caught,
        /// logged and also yields false.
        /// </summary>
        public async Task<bool> ProcessRenewalAsync(string moduleID, string messageServerID, bool bypassIntervalTest = false)
        {
            var retVal = false;

            try
            {
                var settingsManager = new SettingsManager(_quasaLin);

                //Get Renewal setting
                var renewCertSetting = settingsManager.GetSetting(_settingIDforRenewCert, "MPS", moduleID, "#CURRENT AGENCY#", messageServerID, true);

                // An empty setting means either a failed lookup, reported through ErrorMessage, or
                // no record for this message server; either way the renewal stops.
                if (string.IsNullOrWhiteSpace(renewCertSetting))
                {
                    if(!string.IsNullOrWhiteSpace(settingsManager.ErrorMessage))
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(CertificateRenewal), "ProcessRenewal", $"Error getting Renewal Setting from GetSetting-{settingsManager.ErrorMessage}", System.Diagnostics.TraceLevel.Error));
                    }
                    else
                    {
                        //Unable to find the record
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(CertificateRenewal), "ProcessRenewal", $"Unable to find Renewal Setting Record for MessageServerID-{messageServerID}", System.Diagnostics.TraceLevel.Error));
                    }
                    
                    return retVal;
                }

                // The renewal setting supplies IntervalForRecert, OpenSSLPath, ApiKey, the
                // customer agency and interface IDs, CustomerName and RenewCertURI used further
                // on.
                var fieldOpsRenewCertConfigString = new FieldOpsRenewCertConfigString
                {
                    AutoTrimFields = true,
                    tRecBuffer = renewCertSetting
                };

                //Get FO Connection setting
                var foConnectionSetting = settingsManager.GetSetting(_settingFOConnectionID, "MPS", moduleID, "#CURRENT AGENCY#", messageServerID, true);

                if (string.IsNullOrWhiteSpace(foConnectionSetting))
                {
                    if (!string.IsNullOrWhiteSpace(settingsManager.ErrorMessage))
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(CertificateRenewal), "ProcessRenewal", $"Error getting Connection Settings from GetSetting-{settingsManager.ErrorMessage}", System.Diagnostics.TraceLevel.Error));
                    }
                    else
                    {
                        //Unable to find the record
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(CertificateRenewal), "ProcessRenewal", $"Unable to find Connection Setting Record for MessageServerID-{messageServerID}", System.Diagnostics.TraceLevel.Error));
                    }
                    
                    return retVal;
                }

                // The connection setting supplies CertName, used as the certificate's file path,
                // and CertPassword, which opens the current file and also protects the renewed
                // one.
                var fieldOpsConnConfigString = new FieldOpsConnConfigString
                {
                    AutoTrimFields = true,
                    tRecBuffer = foConnectionSetting
                };

                // Exportable is required because GenerateCertificateSigningRequest exports this
                // certificate with its private key to a PFX for OpenSSL to read.
                var cert = new X509Certificate2(fieldOpsConnConfigString.CertName, fieldOpsConnConfigString.CertPassword,
                    X509KeyStorageFlags.Exportable);

                if (cert == null)
                {
                    _eventBoard.PostEvent(this,
                        new TraceWriteEventArgs(nameof(CertificateRenewal), "ProcessRenewal",
                            $"Unable to access certificate-{fieldOpsConnConfigString.CertName}",
                            System.Diagnostics.TraceLevel.Error));
                    return retVal;
                }

                //See if the Renewal interval is within the expiration date...or if the user has overridden the interval check
                var renewIntervalParsed = Convert.ToDouble(fieldOpsRenewCertConfigString.IntervalForRecert);
                // IntervalForRecert is read as a number of days. With 30, a certificate expiring
                // 20 days from now falls inside the window and renewal proceeds; one expiring 60
                // days from now goes to the dialog below; one already past NotAfter is refused.
                if (DateTimeOffset.UtcNow + TimeSpan.FromDays(renewIntervalParsed) >
                    (DateTimeOffset)cert.NotAfter)
                {
                    // Inside the window but already expired: renewal is not attempted.
                    if ((DateTimeOffset)cert.NotAfter < DateTimeOffset.UtcNow)
                    {
                        _eventBoard.PostEvent(this,
                            new TraceWriteEventArgs(nameof(CertificateRenewal), "ProcessRenewal",
                                $"Contact Customer Service for Assistance. Certificate cannot be renewed. Certificate expired on {(cert.NotAfter).ToString()}",
                                System.Diagnostics.TraceLevel.Error));
                        return retVal;
                    }
                    _eventBoard.PostEvent(this,
                        new TraceWriteEventArgs(nameof(CertificateRenewal), "ProcessRenewal",
                            $"Starting Certificate renewal process for Certificate - {fieldOpsConnConfigString.CertName}",
                            System.Diagnostics.TraceLevel.Error));
                }
                else
                {
                    //Give the user a chance to continue renewal, or cancel the process
                    if (MessageBox.Show($"Do you want to continue and update the certificate even though it is not set to expire within " +
                                        $"the configured interval?", "Continue Renewal", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // Yes lets the renewal run ahead of the window; the override is logged at
                        // Info level and execution continues to the CSR step.
                        _eventBoard.PostEvent(this,
                            new TraceWriteEventArgs(nameof(CertificateRenewal), "ProcessRenewal",
                                $"Expiration Interval Overridden",
                                System.Diagnostics.TraceLevel.Info));
                    }
                    else
                    {
                        _eventBoard.PostEvent(this,
                            new TraceWriteEventArgs(nameof(CertificateRenewal), "ProcessRenewal",
                                $"Expiration date of {(cert.NotAfter).ToString()} is not within {renewIntervalParsed.ToString()} days for Certificate" +
                                $"{fieldOpsConnConfigString.CertName}",
                                System.Diagnostics.TraceLevel.Error));
                        return retVal;
                    }
                    
                }

                //First we have to export the private key from the certificate
                var (privateKey, csr) = await GenerateCertificateSigningRequest(cert, fieldOpsRenewCertConfigString.OpenSSLPath,
                    fieldOpsConnConfigString.CertPassword).ConfigureAwait(false);

                // Passes the unencrypted key bytes and the CSR PEM text; a null result means the
                // request or the PKCS#12 rebuild failed and was already logged.
                var renewed = await RequestCertificateRenewal(fieldOpsRenewCertConfigString, csr, privateKey, fieldOpsConnConfigString.CertPassword);

                if (renewed != null)
                {
                    
                    // X509ContentType.Pfx exports the certificate with its private key, protected
                    // with CertPassword, and this overwrites the file at CertName.
                    byte[] certBytes = renewed.Export(X509ContentType.Pfx, fieldOpsConnConfigString.CertPassword);
                    
                    // The old file is overwritten only after a renewed certificate has been
                    // obtained and exported, so a failed renewal leaves it as it was.
                    File.WriteAllBytes(fieldOpsConnConfigString.CertName, certBytes);
                    

                    return true;
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this,
                    new TraceWriteEventArgs(nameof(CertificateRenewal), "ProcessRenewal", $"Exception-{e.ToString()}",
                        System.Diagnostics.TraceLevel.Error));
            }

            return retVal;
        }

        /// <summary>
        /// Creates a new HttpClient on each call, carrying the API key in an ApiToken header on
        /// every request it sends.
        /// </summary>
        static HttpClient GetHttpClient(string apiKey)
        {
            var client = new HttpClient()
            {
                DefaultRequestHeaders = {
                                { "ApiToken", apiKey }
                            }
            };
            return client;
        }

        /// <summary>
        /// Posts the CSR to RenewCertURI as JSON together with the agency and interface IDs, then
        /// combines the returned PEM certificate with the extracted private key into a PKCS#12
        /// protected by certPhrase. Returns null when the service reports failure or any step
        /// throws. privateKeyPath is declared outside the try so the catch can delete the
        /// unencrypted key file.
        /// </summary>
        private async Task<X509Certificate2> RequestCertificateRenewal(FieldOpsRenewCertConfigString fieldOpsRenewCertConfigString, string csr, byte[] privateKey, string certPhrase)
        {
            string privateKeyPath = null;
            try
            {
                //Request Renewal
                var client = GetHttpClient(fieldOpsRenewCertConfigString.ApiKey);

                var json = JsonConvert.SerializeObject(new Dictionary<string, string>
                {   
                    {"CustomerAgencyId",fieldOpsRenewCertConfigString.CustomerAgencyID},
                    {"CustomerInterfaceId",fieldOpsRenewCertConfigString.CustomerInterfaceID},
                    {"CsrPem", csr }
                });

                var renewRequest = new HttpRequestMessage(HttpMethod.Post, fieldOpsRenewCertConfigString.RenewCertURI)
                {
                    Content = new StringContent(json, Encoding.UTF8, "application/json")
                };

                var respMsg = await client.SendAsync(renewRequest);

                // The body is deserialized into RenewResponse, and its Success flag decides which
                // path follows.
                var result = JsonConvert.DeserializeObject<RenewResponse>(await respMsg.Content.ReadAsStringAsync());

                if (!result.Success)
                {
                    _eventBoard.PostEvent(this,
                        new TraceWriteEventArgs(nameof(CertificateRenewal), nameof(RequestCertificateRenewal),
                            $"Error Sending Renewal Request-{result.Payload}",
                            System.Diagnostics.TraceLevel.Error));

                    return null;
                }

                //Use OpenSSL to parse the certificate and the key, and convert to .p12
                privateKeyPath = Path.GetTempFileName();

                // These bytes are the unencrypted PEM key from GenerateCertificateSigningRequest,
                // which is why the OpenSSL call below passes an empty input password.
                File.WriteAllBytes(privateKeyPath, privateKey);

                var pemPath = Path.GetTempFileName();

                var pkcs12Path = Path.GetTempFileName();

                File.WriteAllText(pemPath, result.Payload);

                // Builds the PKCS#12 at pkcs12Path from the key and the returned certificate; the
                // output password goes through QuoteArgument so quotes or backslashes in it reach
                // OpenSSL intact. Awaiting lets OpenSSL exit before the file is loaded.
                await ShellExecuteAsync(fieldOpsRenewCertConfigString.OpenSSLPath, $"pkcs12 -export -out \"{pkcs12Path}\" -inkey \"{privateKeyPath}\" -in \"{pemPath}\" -passin pass: -passout {QuoteArgument("pass:" + certPhrase)}", _eventBoard, this)
                    .ConfigureAwait(false);

                // Loaded as Exportable because ProcessRenewalAsync exports it again to PFX before
                // writing it to CertName.
                var finalCert = new X509Certificate2(pkcs12Path, certPhrase, X509KeyStorageFlags.Exportable);

                //Clean up
                File.Delete(privateKeyPath);
                File.Delete(pemPath);

                // pkcs12Path is not deleted here; its location is logged instead.
                _eventBoard.PostEvent(this,
                    new TraceWriteEventArgs(nameof(CertificateRenewal), nameof(RequestCertificateRenewal),
                        $"Renewed certificate is at {pkcs12Path}",
                        System.Diagnostics.TraceLevel.Info));


                return finalCert;
            }
            catch (Exception e)
            {
                // Removes the unencrypted key file if it had already been created before the
                // failure.
                if (privateKeyPath != null) File.Delete(privateKeyPath);

                _eventBoard.PostEvent(this,
                    new TraceWriteEventArgs(nameof(CertificateRenewal), nameof(RequestCertificateRenewal), $"Exception-{e.ToString()}",
                        System.Diagnostics.TraceLevel.Error));

                return null;
            }
        }

        /// <summary>
        /// Returns true only when the renewal setting loads, RenewCertURI contains "SetUp" at index
        /// 2 or later, and the connector response text contains "customerAgencyId".
        /// </summary>
        public async Task<bool> TestConnectionString(string moduleID, string messageServerID)
        {
            var retVal = false;

            var settingsManager = new SettingsManager(_quasaLin);

            //Get Renewal setting
            var renewCertSetting = settingsManager.GetSetting(_settingIDforRenewCert, "MPS", moduleID, "#CURRENT AGENCY#", messageServerID, true);

            if (string.IsNullOrWhiteSpace(renewCertSetting))
            {
                if (!string.IsNullOrWhiteSpace(settingsManager.ErrorMessage))
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(CertificateRenewal),
                        nameof(TestConnectionString),
                        $"Error getting Renewal Setting from GetSetting-{settingsManager.ErrorMessage}",
                        System.Diagnostics.TraceLevel.Error));
                }
                else
                {
                    //Unable to find the record
                    _eventBoard.PostEvent(this,
                        new TraceWriteEventArgs(nameof(CertificateRenewal), nameof(TestConnectionString),
                            $"Unable to find Renewal Setting Record for MessageServerID-{messageServerID}",
                            System.Diagnostics.TraceLevel.Error));
                }

                return retVal;
            }

            var fieldOpsRenewCertConfigString = new FieldOpsRenewCertConfigString
            {
                AutoTrimFields = true,
                tRecBuffer = renewCertSetting
            };

            var urlPath = fieldOpsRenewCertConfigString.RenewCertURI;

            // Case-insensitive search; everything from "SetUp" onward is replaced, so
            // base/api/SetUp/renew becomes base/api/customer/connectors/info. If "SetUp" is absent
            // (pos -1) or at index 0 or 1, no request is sent and false is returned.
            var pos = urlPath.IndexOf("SetUp", StringComparison.OrdinalIgnoreCase);

            if (pos > 1)
            {
                urlPath = urlPath.Substring(0, pos);

                urlPath += "customer/connectors/info";

                var connectorResponse = await TestConnector(fieldOpsRenewCertConfigString.CustomerName, fieldOpsRenewCertConfigString.ApiKey, urlPath)
                    .ConfigureAwait(false);

                if (connectorResponse != null)
                {
                    // A substring check on the raw response text, with no deserialization; any
                    // body containing that field name counts as success.
                    if (connectorResponse.Contains("customerAgencyId"))
                    {
                        retVal = true;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// GETs the connector URI with the customer name URL-encoded into the name query parameter.
        /// Returns the body, or null when it is blank or the request throws, for example on a
        /// non-success status, which GetStringAsync turns into an exception.
        /// </summary>
        private async Task<string> TestConnector(string customerName, string apiKey, string connectorUri)
        {
            try
            {
                var client = GetHttpClient(apiKey);

                var resp = await client.GetStringAsync($"{connectorUri}?name={HttpUtility.UrlEncode(customerName)}");

                if (string.IsNullOrWhiteSpace(resp))
                {
                    _eventBoard.PostEvent(this,
                        new TraceWriteEventArgs(nameof(CertificateRenewal), nameof(TestConnector),
                            $"Null response received from the connector URI",
                            System.Diagnostics.TraceLevel.Error));

                    return null;
                }

                _eventBoard.PostEvent(this,
                    new TraceWriteEventArgs(nameof(CertificateRenewal), nameof(TestConnector),
                        $"Response from connector URI-{resp}",
                        System.Diagnostics.TraceLevel.Error));

                return resp;
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this,
                    new TraceWriteEventArgs(nameof(CertificateRenewal), nameof(TestConnector), $"Exception-{e.ToString()}",
                        System.Diagnostics.TraceLevel.Error));

                return null;
            }
        }


        #endregion

        #region Private Methods

        /// <summary>
        /// Builds a CSR for the certificate's existing key pair with three OpenSSL runs: pkcs12
        /// extracts the private key unencrypted (-nodes) from a PFX export, rsa rewrites that key
        /// file in place, and req -new creates a request signed with it under a fixed subject. Each
        /// run is awaited because the next reads the file the previous one wrote. Returns the key
        /// bytes and CSR PEM, or (null, empty string) after logging if any step throws.
        /// </summary>
        private async Task<(byte[] privateKey, string csr)> GenerateCertificateSigningRequest(X509Certificate2 certificate, string openSSLPath, string importPassword = null)
        {
            try
            {
                //Export to a temporary file
                var fileTemp = Path.GetTempFileName();

                // The PFX is protected with importPassword, so the pkcs12 call below must pass the
                // same value as its password.
                var certBytes = certificate.Export(X509ContentType.Pfx, importPassword);

                File.WriteAllBytes(fileTemp, certBytes);
                //Actual export of private key using openssl
                var privateKeyPath = Path.GetTempFileName();

                var csrPath = Path.GetTempFileName();

                await ShellExecuteAsync(openSSLPath, $"pkcs12 -in \"{fileTemp}\" -clcerts -nodes -nocerts -password {QuoteArgument("pass:" + importPassword)} -out \"{privateKeyPath}\"", _eventBoard, this).ConfigureAwait(false);

                // The PFX copy is removed as soon as the key has been extracted from it.
                File.Delete(fileTemp);

                await ShellExecuteAsync(openSSLPath, $"rsa -in \"{privateKeyPath}\" -out \"{privateKeyPath}\"", _eventBoard, this).ConfigureAwait(false);

                var privateKey = File.ReadAllBytes(privateKeyPath);

                // The same subject is used for every CSR; it is not taken from the current
                // certificate.
                var subject =
                    @"/C=US/ST=Example State/L=Example City/O=Example Org/OU=Example Unit/CN=interface:enterprise";

                await ShellExecuteAsync(openSSLPath, $"req -out \"{csrPath}\" -key \"{privateKeyPath}\" -new -subj \"{subject}\"", _eventBoard, this).ConfigureAwait(false);

                var csr = File.ReadAllText(csrPath);

                // The key file is removed once read; the bytes are returned so
                // RequestCertificateRenewal can pair them with the certificate the service
                // returns.
                File.Delete(privateKeyPath);

                File.Delete(csrPath);

                return (privateKey, csr);
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(CertificateRenewal), nameof(GenerateCertificateSigningRequest),
                    $"Exception-{e.ToString()}",
                    System.Diagnostics.TraceLevel.Error));

                return (null, string.Empty);
            }

        }

        /// <summary>
        /// Wraps a value in double quotes following the backslash rules of the Windows command-line
        /// parser: backslashes before a quote are doubled and the quote is escaped, and trailing
        /// backslashes are doubled so they do not escape the closing quote. For example pass:a"b
        /// becomes "pass:a\"b", pass:x\ becomes "pass:x\\", and null becomes "".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            var escaped = Regex.Replace(value ?? string.Empty, @"(\\*)""", @"$1$1\""");
            escaped = Regex.Replace(escaped, @"(\\+)$", @"$1$1");
            return "\"" + escaped + "\"";
        }

        /// <summary>
        /// Starts the program with no shell and no redirected streams, and returns a task completed
        /// by the Exited event, so awaiting callers resume only after the process has ended.
        /// </summary>
        private static Task ShellExecuteAsync(string filename, string arguments, EventBoard eventBoard, object ebSender,System.Threading.CancellationToken ct = default(System.Threading.CancellationToken))
        {
            try
            {
                var processInfo = new System.Diagnostics.ProcessStartInfo(filename)
                {
                    Arguments = arguments,
                    RedirectStandardError = false,
                    RedirectStandardInput = false,
                    RedirectStandardOutput = false,
                    UseShellExecute = false
                };

                var p = new System.Diagnostics.Process { StartInfo = processInfo };
                var tcs = new System.Threading.Tasks.TaskCompletionSource<object>();

                // Must be set before Start, or Exited is never raised and the returned task never
                // completes.
                p.EnableRaisingEvents = true;
                p.Exited += (sender, args) => tcs.TrySetResult(default(object));
                p.Start();

                // Cancellation only moves the returned task to Canceled; the process itself keeps
                // running.
                if (ct != default(System.Threading.CancellationToken))
                    ct.Register(tcs.SetCanceled);

                return tcs.Task;
            }
            catch (Exception e)
            {
                eventBoard.PostEvent(ebSender, new TraceWriteEventArgs(nameof(CertificateRenewal), nameof(GenerateCertificateSigningRequest),
                    $"Exception-{e.ToString()}",
                    System.Diagnostics.TraceLevel.Error));

                return null;
            }
        }

        #endregion

        #region Disposal

        // Public implementation of Dispose pattern callable by consumers.
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Protected implementation of Dispose pattern.
        protected internal void Dispose(bool disposing)
        {
            // The _disposed flag makes repeated calls do nothing; disposing only drops the
            // references to the settings source and the event board, the only reference fields
            // besides the constants.
            if (_disposed == false)
            {
                if (disposing)
                {
                    if (_quasaLin != null) { _quasaLin = null; }
                    if (_eventBoard != null) { _eventBoard = null; }
                }

                _disposed = true;
            }
        }

        #endregion

    }
}
