/*
 * Connects the event board to a case web service over HTTP with Basic authentication. Create and
 * update events become JSON POST requests, and a timer polls the transcripts of created cases and
 * posts any changes back to the board. EventBoard_EventPosted dispatches incoming events. Case
 * creation runs CreateJSONStringForCaseCreate and then CreateCase, which records the new case in
 * two maps. Those maps, _openCaseListPoller (case id to the cadId it came from) and _openCaseList
 * (case id to the last raw JSON seen), are shared by the event path and the timer thread under
 * _caseListLock. InitializeWebManager has to run after PollingInterval is set, because it reads
 * that value once when it starts the timer.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Timers;
using Quavevik.Zalvero.Mps.Interface.APCO.Enums;
using Quavevik.Zalvero.Mps.Interface.APCO.Helpers;
using Quavevik.Zalvero.Mps.Interface.APCO.InterfaceEventArgs;
using Quavevik.Zalvero.Mps.Interface.APCO.Models;
using Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents;
using Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace Quavevik.Zalvero.Mps.Interface.APCO.Managers
{
    /// <summary>
    /// Subscribes itself to the event board and reports its own progress and errors back to the
    /// same board as TraceWriteEventArgs, so callers learn of failures through trace events, not
    /// through exceptions from the request methods.
    /// </summary>
    public class WebManager : IEventBoardSubscriber, IDisposable
    {
        /// <summary>
        /// Controls whether Info-level trace events are posted. Error-level traces are posted
        /// either way. It is set by the constructor and can be changed at run time by a
        /// TraceOnEventArgs event.
        /// </summary>
        private bool _traceOn = false;

        private bool _done = false;

        private bool _disposed = false;

        private QuaveVik.Zalvero.Common.QuasaLin _quasaLin;

        private EventBoard _eventBoard;

        /// <summary>
        /// Poll period in whole seconds, held as text. InitializeWebManager parses it as an Int16
        /// and multiplies it by 1000 to get the timer interval in milliseconds.
        /// </summary>
        public String PollingInterval
        {
            get;
            set;
        }

        /// <summary>
        /// UserName and PassWord are joined as "user:pass", UTF-8 encoded and Base64 encoded into
        /// the Basic Authorization header on every request. CreateCase refuses to send when either
        /// is empty.
        /// </summary>
        public String UserName 
        {
            get;
            set;
        }

        public String PassWord
        {
            get;
            set;
        }

        /// <summary>
        /// Root of the service. Request addresses are built by appending "/v1/cases" and suffixes
        /// to this string, so a trailing slash here would produce a double slash in the request
        /// path.
        /// </summary>
        public String BaseURL
        {
            get;
            set;
        }

        /// <summary>
        /// Replaced by a fresh timer in InitializeWebManager, which is the instance that gets the
        /// Elapsed handler. Dispose stops and releases whichever instance is stored here at that
        /// time.
        /// </summary>
        private System.Timers.Timer _getCasePollingTimer = new System.Timers.Timer();
        private string _pollingCaseId = string.Empty;
        /// <summary>
        /// Cases still to be polled: the key is the service case id and the value is the cadId
        /// passed to CreateCase. An entry is removed only when a transcript entry contains "CASE
        /// COMPLETED".
        /// </summary>
        public Dictionary<String, String> _openCaseListPoller = new Dictionary<String, String>();
        /// <summary>
        /// Last raw JSON kept per case id: the create response first, then the most recent
        /// transcript. Its length is the baseline that GetCaseTranscript compares against to detect
        /// new transcript content.
        /// </summary>
        public Dictionary<String, String> _openCaseList = new Dictionary<String, String>();
        /// <summary>
        /// Guards both case maps between the timer thread and event handlers.
        /// </summary>
        private readonly object _caseListLock = new object();

        /// <summary>
        /// Subscribes before storing _quasaLin. If subscribing throws, the catch reports it through
        /// the same board and the constructor still returns.
        /// </summary>
        public WebManager(EventBoard eventBoard, QuasaLin quasaLin, bool traceOn)
        {
            _traceOn = traceOn;
            try
            {
                _eventBoard = eventBoard;
                _eventBoard.AddSubscriber(this);
                _quasaLin = quasaLin;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "Constructor - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread for each timer interval. Holding _caseListLock for the
        /// whole pass also blocks CreateCase from adding entries while transcripts are fetched, so
        /// one slow pass delays new case registration.
        /// </summary>
        private void OnGetCasePollingTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // A tick that finds the previous one still running is skipped.
            if (!System.Threading.Monitor.TryEnter(_caseListLock))
            {
                return;
            }
            try
            {
                if (_openCaseListPoller != null && _openCaseListPoller.Count > 0)
                {
                    // Iterates over a ToList snapshot because GetCaseTranscript removes completed
                    // cases from _openCaseListPoller during the pass. Enumerating the live
                    // dictionary while removing from it would throw InvalidOperationException.
                    foreach (KeyValuePair<string, string> pair in _openCaseListPoller.ToList())
                    {
                        // GetCaseTranscript takes _caseListLock again when called here. Monitor
                        // locks are re-entrant, so this thread's own nested lock in
                        // CreateCase-style code would not deadlock, although GetCaseTranscript
                        // itself does not lock.
                        GetCaseTranscript(pair.Key);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(_caseListLock);
            }
        }

        /// <summary>
        /// Starts polling. A null or empty PollingInterval, or one that does not parse, is reported
        /// as an Error trace, and no timer is started.
        /// </summary>
        public void InitializeWebManager()
        {
            try
            {
                if (!String.IsNullOrEmpty(PollingInterval))
                {
                    Int16 pollingInterval;
                    // Int16 limits the value to 32767 seconds. The multiplication on the interval
                    // line is done in int, so the largest value gives 32,767,000 ms (about 9.1
                    // hours) without overflow.
                    bool intEncriptMsec = Int16.TryParse(PollingInterval, out pollingInterval);
                    if (intEncriptMsec)
                    {
                        _getCasePollingTimer = new System.Timers.Timer();
                        _getCasePollingTimer.Elapsed += OnGetCasePollingTimerElapsed;
                        // For example, "30" becomes 30 × 1000 = 30000 ms. A value of zero or below
                        // makes the Timer reject the interval with an ArgumentException, which the
                        // outer catch reports as an Error trace.
                        _getCasePollingTimer.Interval = pollingInterval * 1000;
                        // Enabling the timer starts the ticks. System.Timers.Timer repeats by
                        // default, so polling continues until Dispose stops it.
                        _getCasePollingTimer.Enabled = true;
                        if (_traceOn)
                        {
                            _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "InitializeWebManager", "Complete", System.Diagnostics.TraceLevel.Info));
                        }
                    }
                    else
                    {
                        _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "InitializeWebManager", "Int16.TryParse(PollingInterval) Failed", System.Diagnostics.TraceLevel.Error));
                    }
                }
                else
                {
                    _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "InitializeWebManager", "Polling timer interval is null or empoty", System.Diagnostics.TraceLevel.Error));
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "InitializeWebManager - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Routes board events by their runtime type. Case create, case update and trace toggle are
        /// handled here; every other event type falls through to default and is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            switch (e)
            {
                case ApcoCreateEventArgs apcoCreateEvent:
                    OnCreateCase(sender, apcoCreateEvent);
                    break;
                case TraceOnEventArgs traceOnEvent:
                    OnTraceOn(sender, traceOnEvent);
                    break;
                case ApcoCreateUpdateEventArgs apcoCreateUpdateEvent:
                    OnCreateCaseUpdate(sender, apcoCreateUpdateEvent);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Changes take effect on the next trace check in any method, including a timer pass that
        /// is already running.
        /// </summary>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        /// <summary>
        /// Serializes the update request and posts it for the given case id. The CaseUpdateResponse
        /// returned is not used further, and a failed update appears only as a trace event.
        /// </summary>
        protected void OnCreateCaseUpdate(object sender, ApcoCreateUpdateEventArgs e)
        {
            try
            {
                (string caseId, string caseJSON) = CreateJSONStringForCaseUpdate(e.CaseId, e.CaseUpdateRequest);
                // When the request has no cadFields, the JSON is empty but the case id is still
                // passed on, so UpdateCase posts an empty body.
                CaseUpdateResponse caseCreateResponse = UpdateCase(caseId, caseJSON);

            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "OnCreateCaseUpdate - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Creates the case remotely and, when the service answers with an href, opens that address
        /// through the operating system.
        /// </summary>
        protected void OnCreateCase(object sender, ApcoCreateEventArgs e)
        {
            try
            {
                (string cadId,string data) = CreateJSONStringForCaseCreate(e.CadId, e.CaseCreateRequest);
                // CreateCase returns null on any failure (missing settings, HTTP error, empty
                // body, exception), and the null check below then skips the browser step.
                CaseCreateResponse caseCreateResponse = CreateCase(cadId,data);
                if (caseCreateResponse != null)
                {
                    if (!string.IsNullOrEmpty(caseCreateResponse.href))
                    {
                        _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "OnCreateCase", "Trying to open browser with href " + caseCreateResponse.href + " for case Id " + caseCreateResponse.caseId, System.Diagnostics.TraceLevel.Error));
                        // Only absolute http and https addresses are opened. Anything else, such
                        // as a relative path or another scheme, is reported as an Error trace
                        // instead of being passed to the shell.
                        if (Uri.TryCreate(caseCreateResponse.href, UriKind.Absolute, out Uri caseUri)
                            && (caseUri.Scheme == Uri.UriSchemeHttp || caseUri.Scheme == Uri.UriSchemeHttps))
                        {
                            // Process.Start is given the normalized AbsoluteUri, not the raw href
                            // text.
                            System.Diagnostics.Process.Start(caseUri.AbsoluteUri);
                        }
                        else
                        {
                            _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "OnCreateCase", "href " + caseCreateResponse.href + " is not an http or https address", System.Diagnostics.TraceLevel.Error));
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "OnCreateCase - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Returns the cadId unchanged together with the request serialized as indented JSON. When
        /// there are no cadFields, or serialization throws, the JSON part is string.Empty and an
        /// Error trace is posted, so callers cannot tell failure from success by the tuple shape
        /// alone.
        /// </summary>
        public (string cadId,string caseJSON) CreateJSONStringForCaseCreate(string cadId,CaseCreateRequest caseCreateRequest)
        {
            string caseJSON = string.Empty;
            try
            {
                // A request counts as sendable only when it is non-null and has at least one entry
                // in cadFields. An empty list is treated the same as null.
                if (caseCreateRequest != null && caseCreateRequest.cadFields != null && caseCreateRequest.cadFields.Count > 0)
                {
                    // The whole CaseCreateRequest object is serialized, not just cadFields, so
                    // every public property Json.NET sees on it goes into the request body.
                    caseJSON = JsonConvert.SerializeObject(caseCreateRequest, Formatting.Indented);
                    if (_traceOn)
                    {
                        _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "CreateJSONStringForCaseCreate", "Complete", System.Diagnostics.TraceLevel.Info));
                        _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "CreateJSONStringForCaseCreate - JSON string sent to CreateCase", caseJSON, System.Diagnostics.TraceLevel.Info));
                    }
                }
                else
                {
                    _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "CreateJSONStringForCaseCreate ", "caseFieldList was null or empty", System.Diagnostics.TraceLevel.Error));
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "CreateJSONStringForCaseCreate - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return (cadId, caseJSON);
        }

        /// <summary>
        /// Same checks and result shape as CreateJSONStringForCaseCreate, applied to a
        /// CaseUpdateRequest. On failure the caseId comes back with empty JSON.
        /// </summary>
        public (string caseId,string caseJSON) CreateJSONStringForCaseUpdate(string caseId, CaseUpdateRequest caseCreateRequest)
        {
            string caseJSON = string.Empty;
            try
            {
                if (caseCreateRequest != null && caseCreateRequest.cadFields != null && caseCreateRequest.cadFields.Count > 0)
                {
                    caseJSON = JsonConvert.SerializeObject(caseCreateRequest, Formatting.Indented);
                    if (_traceOn)
                    {
                        _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "CreateJSONStringForCaseUpdate", "Complete", System.Diagnostics.TraceLevel.Info));
                        _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "CreateJSONStringForCaseUpdate - JSON string sent to UpdateCase", caseJSON, System.Diagnostics.TraceLevel.Info));
                    }
                }
                else
                {
                    _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "CreateJSONStringForCaseUpdate ", "caseFieldList was null or empty", System.Diagnostics.TraceLevel.Error));
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "CreateJSONStringForCaseUpdate - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return (caseId,caseJSON);
        }


        /// <summary>
        /// POSTs the JSON to BaseURL + "/v1/cases" and, on a non-empty success body, deserializes
        /// it and registers the case for polling. It returns null unless the response was
        /// successful and non-empty.
        /// </summary>
        public CaseCreateResponse CreateCase(string cadId,string data)
        {
            string retVal = string.Empty;
            CaseCreateResponse caseCreateResponse = null;
            if (_traceOn)
            {
                _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "CreateCase", "With ZALVERO cadID = "+ cadId, System.Diagnostics.TraceLevel.Info));
            }
            // All three settings must be non-empty before any request is made. Otherwise only an
            // Error trace is posted and null is returned.
            if (!String.IsNullOrEmpty(BaseURL) && !String.IsNullOrEmpty(UserName) && !String.IsNullOrEmpty(PassWord))
            {
                if (_traceOn)
                {
                    _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "CreateCase - BaseURL", BaseURL, System.Diagnostics.TraceLevel.Info));
                }
                // A new HttpClient is created and disposed for each call. No client, headers or
                // connection settings are carried over between requests.
                using (var httpClient = new HttpClient())
                {
                    try
                    {
                        // ServicePointManager.SecurityProtocol is process-wide, so this assignment
                        // also sets TLS 1.2 for every other ServicePointManager-based connection
                        // in the process.
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                        // The request address built below is absolute, so BaseAddress does not
                        // change the target URL. Assigning it still makes the Uri constructor
                        // throw on a malformed BaseURL, which the catch reports.
                        httpClient.BaseAddress = new Uri(BaseURL);

                        var byteArray = System.Text.Encoding.UTF8.GetBytes(UserName + ":" + PassWord);
                        httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(byteArray));

                        httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                        HttpContent content = new StringContent(data, Encoding.UTF8, "application/json");

                        // .Result blocks the calling thread until the response arrives. For
                        // OnCreateCase, that thread is the one delivering the board event.
                        using (var response = httpClient.PostAsync(BaseURL + "/v1/cases", content).Result)
                        {
                            if (response.IsSuccessStatusCode)
                            {
                                retVal = response.Content.ReadAsStringAsync().Result;
                                if (!string.IsNullOrEmpty(retVal))
                                {
                                    // The response body must contain caseId. It is used as the key
                                    // for both maps below, and Dictionary throws
                                    // ArgumentNullException on a null key, which the catch
                                    // reports.
                                    caseCreateResponse = JsonConvert.DeserializeObject<CaseCreateResponse>(retVal);
                                    lock (_caseListLock)
                                    {
                                    // A create response whose text contains "href" is not stored
                                    // in _openCaseList. Its first transcript therefore takes the
                                    // new-case branch in GetCaseTranscript and posts a full
                                    // ApcoTranscriptEventArgs.
                                    if (_openCaseList != null && !_openCaseList.ContainsKey(caseCreateResponse.caseId) && !retVal.Contains("href"))
                                    {
                                        if (_traceOn)
                                        {
                                            _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "CreateCase - Adding case to open case list with case Id", caseCreateResponse.caseId, System.Diagnostics.TraceLevel.Info));
                                        }
                                        _openCaseList.Add(caseCreateResponse.caseId,retVal);
                                    }
                                    // The poller entry is added whether or not an href was
                                    // returned, so every successfully created case is polled. A
                                    // case id that is already present keeps its original cadId.
                                    if (_openCaseListPoller != null && !_openCaseListPoller.ContainsKey(caseCreateResponse.caseId))
                                    {
                                        if (_traceOn)
                                        {
                                            _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "CreateCase - Adding caseId to case polling list with case Id", caseCreateResponse.caseId, System.Diagnostics.TraceLevel.Info));
                                        }
                                        _openCaseListPoller.Add(caseCreateResponse.caseId, cadId);
                                    }
                                    }
                                    if (_traceOn)
                                    {
                                        _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "CreateCase", "Complete", System.Diagnostics.TraceLevel.Info));
                                    }
                                }
                                else
                                {
                                    _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "CreateCase - string.IsNullOrEmpty(result)", "true", System.Diagnostics.TraceLevel.Error));
                                }
                            }
                            else
                            {
                                // In this branch IsSuccessStatusCode is false, so the logged value
                                // is always "False". The actual HTTP status code is not recorded.
                                _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "CreateCase - Error (Status Code)", response.IsSuccessStatusCode.ToString(), System.Diagnostics.TraceLevel.Error));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "CreateCase - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                    }
                }
            }
            else
            {
                _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "CreateCase", "Url or Username or Password is null or empty", System.Diagnostics.TraceLevel.Error));
            }
            return caseCreateResponse;
        }

        /// <summary>
        /// POSTs the JSON to BaseURL + "/v1/cases/{caseId}" and deserializes a non-empty success
        /// body into CaseUpdateResponse. It returns null on every other path.
        /// </summary>
        public CaseUpdateResponse UpdateCase(string caseId, string data)
        {
            string retVal = string.Empty;
            CaseUpdateResponse caseCreateResponse = null;
            if (_traceOn)
            {
                _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "UpdateCase", "With APCO caseID = " + caseId, System.Diagnostics.TraceLevel.Info));
            }
            // Only the case id is checked here. An empty BaseURL surfaces as an exception from the
            // Uri constructor, which the catch reports, and empty credentials are still sent as a
            // header of ":".
            if(!string.IsNullOrEmpty(caseId))
            {
                using (var httpClient = new HttpClient())
                {
                    try
                    {
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                        httpClient.BaseAddress = new Uri(BaseURL);

                        var byteArray = System.Text.Encoding.UTF8.GetBytes(UserName + ":" + PassWord);
                        httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(byteArray));

                        httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                        HttpContent content = new StringContent(data, Encoding.UTF8, "application/json");


                        using (var response = httpClient.PostAsync(BaseURL + "/v1/cases/"+caseId, content).Result)
                        {
                            if (response.IsSuccessStatusCode)
                            {
                                retVal = response.Content.ReadAsStringAsync().Result;
                                if (!string.IsNullOrEmpty(retVal))
                                {
                                    // The result is only deserialized and returned. Neither case
                                    // map is touched by an update.
                                    caseCreateResponse = JsonConvert.DeserializeObject<CaseUpdateResponse>(retVal);
                                    if (_traceOn)
                                    {
                                        _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "UpdateCase", "Complete", System.Diagnostics.TraceLevel.Info));
                                    }
                                }
                                else
                                {
                                    _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "UpdateCase - string.IsNullOrEmpty(result)", "true", System.Diagnostics.TraceLevel.Error));
                                }
                            }
                            else
                            {
                                _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "UpdateCase - Error (Status Code)", response.IsSuccessStatusCode.ToString(), System.Diagnostics.TraceLevel.Error));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "UpdateCase - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                    }
                }
            }
            else
            {
                _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "UpdateCase", "No APCO caseId " + caseId + " was found to update", System.Diagnostics.TraceLevel.Error));
            }
            return caseCreateResponse;
        }

        /// <summary>
        /// Fetches GET /v1/cases/{caseId}/transcript for a case that is in the poll map, then
        /// reconciles each transcript entry against _openCaseList and posts transcript events to
        /// the board. It returns the deserialized transcript, or null when the case is not polled
        /// or the request fails.
        /// </summary>
        public CaseTranscriptResponse GetCaseTranscript(string caseId)
        {
            string result = string.Empty;
            CaseTranscriptResponse caseTranscriptResponse = null;
            // A case id that is not in _openCaseListPoller skips the request entirely, so
            // completed or unknown cases cost no HTTP call. A null caseId makes ContainsKey throw
            // before the try below is reached.
            if (_openCaseListPoller != null && _openCaseListPoller.Count > 0)
            {
                if (_openCaseListPoller.ContainsKey(caseId))
                {
                    using (var httpClient = new HttpClient())
                    {
                        try
                        {
                            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                            httpClient.BaseAddress = new Uri(BaseURL);
                        
                            var byteArray = System.Text.Encoding.UTF8.GetBytes(UserName + ":" + PassWord);
                            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(byteArray));

                            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                            using (var response = httpClient.GetAsync(BaseURL + "/v1/cases/" + caseId + "/transcript").Result)
                            {
                                if (response.IsSuccessStatusCode)
                                {
                                    result = response.Content.ReadAsStringAsync().Result;
                                    if (!string.IsNullOrEmpty(result))
                                    {
                                        if (_traceOn)
                                        {
                                            _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "GetCaseTranscript - JSON : ", result, System.Diagnostics.TraceLevel.Info));
                                        }
                                        // caseId on the response, not the argument, is used as the
                                        // key in _openCaseList. The poll map check also uses the
                                        // response id, but the poll map removal uses the argument.
                                        caseTranscriptResponse = JsonConvert.DeserializeObject<CaseTranscriptResponse>(result);
                                        // Each transcript entry is checked in order against maps
                                        // that earlier entries in the same loop may already have
                                        // changed.
                                        foreach (CaseTranscriptField caseTranscriptField in caseTranscriptResponse.transcript)
                                        {
                                            // A completion marker anywhere in an entry's message
                                            // text ends tracking: the case is removed from both
                                            // maps, so later ticks skip it.
                                            if (caseTranscriptField.transcriptMessage.Contains("CASE COMPLETED"))
                                            {
                                                if (_openCaseList != null && _openCaseList.ContainsKey(caseTranscriptResponse.caseId))
                                                {
                                                    if (_traceOn)
                                                    {
                                                        _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "GetCaseTranscript - CASE COMPLETED : Removing case from open case list with case Id", caseTranscriptResponse.caseId, System.Diagnostics.TraceLevel.Info));
                                                    }
                                                    _openCaseList.Remove(caseTranscriptResponse.caseId);
                                                }
                                                if (_openCaseListPoller != null && _openCaseListPoller.ContainsKey(caseTranscriptResponse.caseId))
                                                {
                                                    if (_traceOn)
                                                    {
                                                        _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "GetCaseTranscript - CASE COMPLETED : Removing caseId from case polling list with case Id", caseTranscriptResponse.caseId, System.Diagnostics.TraceLevel.Info));
                                                    }
                                                    _openCaseListPoller.Remove(caseId);
                                                }
                                                
                                            }
                                            else if (_openCaseList != null && _openCaseList.ContainsKey(caseTranscriptResponse.caseId))
                                            {
                                                // The stored JSON is fetched with a linear
                                                // FirstOrDefault over the map. A missing key yields
                                                // a default pair whose null Value becomes
                                                // String.Empty through ??.
                                                string caseTranscriptResponseOld = _openCaseList.FirstOrDefault(kvp => kvp.Key == caseTranscriptResponse.caseId).Value ?? String.Empty;
                                                // Change detection compares only lengths. For
                                                // example, a stored 800-character transcript and a
                                                // new 950-character response trigger an update with
                                                // offset 800, while a response of equal or shorter
                                                // length posts nothing. On the second and later
                                                // entries of the same pass, the stored text is this
                                                // same result, so its length is not greater and no
                                                // repeat events follow.
                                                if (!String.IsNullOrEmpty(caseTranscriptResponseOld) && result.Length > caseTranscriptResponseOld.Length)
                                                {
                                                    // Dictionary.Add throws on an existing key, so the
                                                    // old entry is removed before the new JSON is
                                                    // stored.
                                                    _openCaseList.Remove(caseTranscriptResponse.caseId);
                                                    _openCaseList.Add(caseTranscriptResponse.caseId, result);
                                                    // The previous length is passed along with the full
                                                    // new JSON, so the receiver can take just the part
                                                    // appended since the last stored version.
                                                    _eventBoard.PostEvent(this, new GetApcoCaseUpdateForCad(result, caseTranscriptResponseOld.Length, Enums.ServiceType.EMD));
                                                    if (_traceOn)
                                                    {
                                                        _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "GetCaseTranscript - Check for any updates needed to CAD", "CaseId " + caseTranscriptResponse.caseId, System.Diagnostics.TraceLevel.Info));
                                                    }
                                                    // The complete parsed transcript is posted as well,
                                                    // after the incremental update event.
                                                    _eventBoard.PostEvent(this, new ApcoTranscriptEventArgs(caseTranscriptResponse, ServiceType.EMD));
                                                    if (_traceOn)
                                                    {
                                                        _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "GetCaseTranscript - Update was made to transcript for case " + caseTranscriptResponse.caseId , result, System.Diagnostics.TraceLevel.Info));
                                                    }
                                                    
                                                }
                                            }
                                            else
                                            {
                                                // Reached when the case is not yet in _openCaseList,
                                                // as for a create response that carried an href. The
                                                // first non-completion entry stores the JSON and
                                                // posts the whole transcript as new. After that, the
                                                // case is present, so the following entries go
                                                // through the length comparison.
                                                _openCaseList.Add(caseTranscriptResponse.caseId, result);
                                                _eventBoard.PostEvent(this, new ApcoTranscriptEventArgs(caseTranscriptResponse, Enums.ServiceType.EMD));
                                                if (_traceOn)
                                                {
                                                    _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "GetCaseTranscript - New case transcript received for case  " + caseTranscriptResponse.caseId, result, System.Diagnostics.TraceLevel.Info));
                                                }
                                            }
                                                                                    
                                        }
                                        if (_traceOn)
                                        {
                                            _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "GetCaseTranscript", "Complete", System.Diagnostics.TraceLevel.Info));
                                        }
                                    }
                                    else
                                    {
                                        _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "GetCaseTranscript - string.IsNullOrEmpty(result)", "true", System.Diagnostics.TraceLevel.Error));
                                    }
                                }
                                else
                                {
                                    _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "GetCaseTranscript - Error (Status Code)", response.IsSuccessStatusCode.ToString(), System.Diagnostics.TraceLevel.Error));
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "GetCaseTranscript - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                        }
                    }
                }
            }

            return caseTranscriptResponse;
        }

        /// <summary>
        /// Performs GET /v1/cases/{caseId} with the same client setup as the other requests and
        /// returns the deserialized CaseStatusResponse. It returns null on a failed status, an
        /// empty body or an exception, and it reads or changes neither case map.
        /// </summary>
        public CaseStatusResponse GetCaseStatus(string caseId)
        {
            string result = string.Empty;
            CaseStatusResponse caseTranscriptResponse = null;
            using (var httpClient = new HttpClient())
            {
                try
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    httpClient.BaseAddress = new Uri(BaseURL);

                    var byteArray = System.Text.Encoding.UTF8.GetBytes(UserName + ":" + PassWord);
                    httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(byteArray));

                    httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    // caseId is not validated here. An empty value requests BaseURL + "/v1/cases/"
                    // itself.
                    using (var response = httpClient.GetAsync(BaseURL + "/v1/cases/" + caseId).Result)
                    {
                        if (response.IsSuccessStatusCode)
                        {
                            result = response.Content.ReadAsStringAsync().Result;
                            if (!string.IsNullOrEmpty(result))
                            {
                                caseTranscriptResponse = JsonConvert.DeserializeObject<CaseStatusResponse>(result);
                                if (_traceOn)
                                {
                                    _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "GetCaseStatus", "Complete", System.Diagnostics.TraceLevel.Info));
                                }
                            }
                            else
                            {
                                _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "GetCaseStatus - string.IsNullOrEmpty(result)", "true", System.Diagnostics.TraceLevel.Error));
                            }
                        }
                        else
                        {
                            _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "GetCaseStatus - Error (Status Code)", response.IsSuccessStatusCode.ToString(), System.Diagnostics.TraceLevel.Error));
                        }
                    }
                }
                catch (Exception ex)
                {
                    _eventBoard.PostEvent(this, new WeakEvents.EventArgs.TraceWriteEventArgs(nameof(WebManager), "GetCaseStatus - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                }
            }
            return caseTranscriptResponse;
        }

        /// <summary>
        /// Standard dispose pattern: does the managed cleanup once and tells the GC that no
        /// finalization is needed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Repeated calls do nothing after the first, because _disposed stays true. With disposing
        /// false, the object is only marked disposed.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _done = true;
                    if(_openCaseListPoller != null)
                    {
                        // Both maps are cleared and set to null. A timer tick that still runs
                        // afterwards finds the poller map null and does no work, and
                        // GetCaseTranscript returns null for the same reason.
                        _openCaseListPoller.Clear();
                        _openCaseListPoller = null;
                    }

                    if (_openCaseList != null)
                    {
                        _openCaseList.Clear();
                        _openCaseList = null;
                    }
                    // The timer is stopped before it is disposed and then the field is set to
                    // null, so a second InitializeWebManager call would be needed to poll again.
                    if (_getCasePollingTimer != null)
                    {
                        _getCasePollingTimer.Stop();
                        _getCasePollingTimer.Dispose();
                        _getCasePollingTimer = null;
                    }
                }
                _disposed = true;
            }
        }

    }
}
