/*
 * Synchronous JSON client for a REST API, with a small result wrapper. APIClient sets up one
 * HttpClient with a base address, a JSON Accept header, the vendor key and, inside an ASP.NET
 * request, the caller's identity. Each public method hands off to HttpClientExtensions, which
 * blocks on the async call with .Result. A success status becomes APIResponse.Success with the
 * body read by the supplied delegate, and a 400 becomes APIResponse.Error with PropertyError
 * entries. Any other failure status throws APIException carrying the status code and raw body.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Reflection;
using System.Web;

namespace QuaveVik.Zalvero.Rms.Crash.Export.Oh2 {
    /// <summary>
    /// Owns a single HttpClient for its whole lifetime. Headers set in the constructor are default
    /// headers, so they go out on every request made through this instance.
    /// </summary>
    public class APIClient : IDisposable {
        private HttpClient _client;

        public APIClient(string baseAddress, string vendorKey) {

            _client = new HttpClient();
            // HttpContext.Current is null outside an ASP.NET request, and then the identity
            // headers are left out entirely. HttpRequestMessageExtension reads these same header
            // names back on the receiving side.
            if (System.Web.HttpContext.Current != null) {
                _client.DefaultRequestHeaders.Add("X-API-UserName", System.Web.HttpContext.Current.User.Identity.Name);
                _client.DefaultRequestHeaders.Add("X-API-HostIpAddress", System.Web.HttpContext.Current.Request.UserHostAddress);
            }

            _client.BaseAddress = new Uri(baseAddress);
            // Clearing first leaves application/json as the only Accept value, so ReadAsAsync in
            // the callers gets JSON bodies.
            _client.DefaultRequestHeaders.Accept.Clear();
            _client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            _client.DefaultRequestHeaders.Add("X-API-Key", vendorKey);
        }

        #region GET
        public virtual APIResponse<TResult> Get<TResult>(string uri) {
            return _client.Get(uri, (response) => response.Content.ReadAsAsync<TResult>().Result);
        }

        public virtual APIResponse<TResult> Get<TResult>(string uri, object query) {

            // GetQueryString leaves a trailing '&'. For example, uri "crash" with query new { Id =
            // 5 } becomes "crash?Id=5&". When every property is null, the uri ends in a bare '?'.
            uri = $"{uri}?{GetQueryString(query)}";

            return _client.Get(uri, (response) => response.Content.ReadAsAsync<TResult>().Result);
        }

        public virtual APIResponse<TResult> Get<TResult>(string uri, System.Collections.Generic.IDictionary<string, string> queryParameters) {

            string queryString = string.Empty;

            // Only the values are URL-encoded, not the keys, and each pair ends with '&'. For
            // example, {"name": "a b"} gives "name=a+b&". A null dictionary throws at the foreach.
            foreach(var pair in queryParameters) {
                queryString += $"{pair.Key}={HttpUtility.UrlEncode(pair.Value)}&";
            }

            uri = $"{uri}?{queryString}";

            return _client.Get(uri, (response) => response.Content.ReadAsAsync<TResult>().Result);
        }

        public virtual APIResponse<TResult> Get<TRequest, TResult>(string uri, TRequest request) {

            uri = $"{uri}?{GetQueryString(request)}";

            return _client.Get(uri, (response) => response.Content.ReadAsAsync<TResult>().Result);
        }

        #endregion

        #region POST

        /// <summary>
        /// Returns the raw response body as a string instead of deserializing it.
        /// </summary>
        public virtual APIResponse<string> PostStream(string uri, object request) {

            return _client.PostStream(uri, request);
        }

        public virtual APIResponse<TResult> Post<TRequest, TResult>(string uri, TRequest request) {

            return _client.Post<TRequest, TResult>(uri, request, (response) => response.Content.ReadAsAsync<TResult>().Result);
        }

        public virtual APIResponse<TResult> PostMultipart<TResult>(string uri, HttpContent content) {

            return _client.PostMultipart<TResult>(uri, content, (response) => response.Content.ReadAsAsync<TResult>().Result);
        }

        public virtual APIResponse<TResult> Post<TRequest, TResult>(string uri, TRequest request, string authToken) {

            // The Add call appends a value to any existing header, so the old token is removed
            // first to keep exactly one value. The token stays in the default headers, so it is
            // also sent on every later request from this client.
            _client.DefaultRequestHeaders.Remove("AuthorizationToken");
            _client.DefaultRequestHeaders.Add("AuthorizationToken", authToken);

            return _client.Post<TRequest, TResult>(uri, request, (response) => response.Content.ReadAsAsync<TResult>().Result);
        }

        public virtual APIResponse<TResult> Post<TResult>(string uri, object request) {

            return _client.Post<object, TResult>(uri, request, (response) => response.Content.ReadAsAsync<TResult>().Result);
        }

        public virtual APIResponse<TResult> PostJson<TResult>(string uri, StringContent json)
        {
            // The caller's StringContent is posted as given, without serialization. Its 400
            // handling also differs from the other calls (see PostJson).
            return _client.PostJson<TResult>(uri, json, (response) => response.Content.ReadAsAsync<TResult>().Result);
        }

        #endregion

        #region GET File
        public virtual APIResponse<byte[]> GetFileBytes(string uri) {
            return _client.Get(uri, (response) => response.Content.ReadAsByteArrayAsync().Result);
        }

        #endregion


        //Mostly used for Query Parameters generation (GET Requests)
        public string GetQueryString(object obj) {
            // NOTE: Query String is URL Encoded

            string queryString = string.Empty;

            // Reads every public property by reflection and builds "Name=value&" for each non-null
            // value. Values are formatted with ToString() and then URL-encoded. For example, new {
            // State = "OH", Age = (int?)null } gives "State=OH&".
            foreach (var property in obj.GetType().GetProperties()) {
                if (property != null) {

                    var value = property.GetValue(obj, null);

                    queryString += value != null ? $"{property.Name}={HttpUtility.UrlEncode(value.ToString())}&" : string.Empty;
                }
            }

            return queryString;
        }

        public void Dispose() {

            _client.Dispose();
        }
    }

    /// <summary>
    /// On success IsSuccess is true and Errors stays null. The Error methods set IsSuccess to false
    /// and store the given list.
    /// </summary>
    public class APIResponse {
        public bool IsSuccess { get; set; }

        public System.Collections.Generic.List<PropertyError> Errors { get; set; }

        public static APIResponse Success() {
            return new APIResponse {
                IsSuccess = true
            };
        }

        public static APIResponse Error(System.Collections.Generic.List<PropertyError> errors) {
            return new APIResponse {
                IsSuccess = false,
                Errors = errors
            };
        }
    }

    public class APIResponse<T> : APIResponse {
        public T Result { get; set; }

        public static APIResponse<T> Success(T result) {
            return new APIResponse<T> {
                Result = result,
                IsSuccess = true
            };
        }

        /// <summary>
        /// The 'new' hides the base Error, so calls through APIResponse&lt;T&gt; get the typed
        /// response with Result left at its default.
        /// </summary>
        public new static APIResponse<T> Error(System.Collections.Generic.List<PropertyError> errors) {
            return new APIResponse<T> {
                IsSuccess = false,
                Errors = errors
            };
        }
    }

    /// <summary>
    /// Thrown by HandleError. The message is the raw response body.
    /// </summary>
    public class APIException : Exception {
        public HttpStatusCode StatusCode { get; set; }

        public APIException(HttpStatusCode statusCode, string message)
            : base(message) {
            StatusCode = statusCode;
        }
    }

    /// <summary>
    /// Every method here blocks on the task's .Result, so callers wait for the full response.
    /// HandleError always throws, so each trailing "return null" after it is never reached.
    /// </summary>
    internal static class HttpClientExtensions {
        #region POST

        internal static APIResponse<W> PostMultipart<W>(this HttpClient client, string uri, HttpContent content, System.Func<HttpResponseMessage, W> codeBlock) {
            // Unlike the other calls, 401 and 500 are also parsed into PropertyError lists and
            // returned, not thrown.
            var result = client.PostAsync(uri, content).Result;
            if (result.IsSuccessStatusCode) {
                return APIResponse<W>.Success(codeBlock(result));
            } else if (result.StatusCode == HttpStatusCode.BadRequest) {
                return APIResponse<W>.Error(HandleBadRequest(result));
            } else if (result.StatusCode == HttpStatusCode.Unauthorized) {
                return APIResponse<W>.Error(HandleBadRequest(result));
            } else if (result.StatusCode == HttpStatusCode.InternalServerError) {
                return APIResponse<W>.Error(HandleBadRequest(result));
            }

            HandleError(result);

            return null;
        }

        internal static APIResponse<W> Post<T, W>(this HttpClient client, string uri, T request, System.Func<HttpResponseMessage, W> codeBlock) {
            // PostAsJsonAsync serializes the request to a JSON body with the formatting library's
            // default formatter.
            var result = client.PostAsJsonAsync(uri, request).Result;
            if (result.IsSuccessStatusCode) {
                return APIResponse<W>.Success(codeBlock(result));
            } else if (result.StatusCode == HttpStatusCode.BadRequest) {
                return APIResponse<W>.Error(HandleBadRequest(result));
            }

            HandleError(result);

            return null;
        }

        /// <summary>
        /// For calls with no typed result: the delegate only inspects the response, and success
        /// carries no value.
        /// </summary>
        internal static APIResponse Post<T>(this HttpClient client, string uri, T request, System.Action<HttpResponseMessage> codeBlock) {
            var result = client.PostAsJsonAsync(uri, request).Result;
            if (result.IsSuccessStatusCode) {
                codeBlock(result);
                return APIResponse.Success();
            } else if (result.StatusCode == HttpStatusCode.BadRequest) {
                return APIResponse.Error(HandleBadRequest(result));
            }

            HandleError(result);

            return null;
        }

        internal static APIResponse<string> PostStream<T>(this HttpClient client, string uri, T request) {
            var result = client.PostAsJsonAsync(uri, request).Result;
            if (result.IsSuccessStatusCode) {
                return APIResponse<string>.Success(result.Content.ReadAsStringAsync().Result);
            } else if (result.StatusCode == HttpStatusCode.BadRequest) {
                return APIResponse<string>.Error(HandleBadRequest(result));
            }

            HandleError(result);

            return null;
        }

        internal static APIResponse<W> PostJson<W>(this HttpClient client, string uri, StringContent request, System.Func<HttpResponseMessage, W> codeBlock)
        {
            var result = client.PostAsync(uri, request).Result;
            if(result.IsSuccessStatusCode)
            {
                return APIResponse<W>.Success(codeBlock(result));
            }
            else if (result.StatusCode == HttpStatusCode.BadRequest)
            {
                // The 400 body is read directly as a PropertyError list, not through
                // HandleBadRequest. If it deserializes to null, the method falls through and
                // returns null without throwing.
                var resultContent = result.Content.ReadAsAsync<System.Collections.Generic.List<PropertyError>>().Result;
                if(resultContent != null)
                {
                    return APIResponse<W>.Error(resultContent);
                }
            }
            else
            {
                // Any non-success status other than 400 throws here.
                HandleError(result);
            }
            return null;
        }
        #endregion

        #region GET
        internal static APIResponse<T> Get<T>(this HttpClient client, string uri, System.Func<HttpResponseMessage, T> codeBlock) {
            var result = client.GetAsync(uri).Result;
            if (result.IsSuccessStatusCode) {
                return APIResponse<T>.Success(codeBlock(result));
            } else if (result.StatusCode == HttpStatusCode.BadRequest) {
                return APIResponse<T>.Error(HandleBadRequest(result));
            }

            HandleError(result);

            return null;
        }

        /// <summary>
        /// Sends a GET, runs the delegate on success, and returns a value-less APIResponse. The
        /// generic T plays no part in the request or the result.
        /// </summary>
        internal static APIResponse Get<T>(this HttpClient client, string uri, System.Action<HttpResponseMessage> codeBlock) {
            var result = client.GetAsync(uri).Result;
            if (result.IsSuccessStatusCode) {
                codeBlock(result);
                return APIResponse.Success();
            } else if (result.StatusCode == HttpStatusCode.BadRequest) {
                return APIResponse.Error(HandleBadRequest(result));
            }

            HandleError(result);

            return null;
        }

        #endregion

        #region Error Handler

        internal static void HandleError(HttpResponseMessage response) {
            // The body is read as text so it can become the exception message unchanged.
            var content = response.Content.ReadAsStringAsync().Result;
            throw new APIException(response.StatusCode, content);
        }

        internal static System.Collections.Generic.List<PropertyError> HandleBadRequest(HttpResponseMessage response) {
            var content = response.Content.ReadAsStringAsync().Result;

            // This template gives DeserializeAnonymousType the expected shape: { "Message": ...,
            // "ModelState": { key: [messages] } }. A body without ModelState leaves it null.
            var anonType = new { Message = "", ModelState = new System.Collections.Generic.Dictionary<string, string[]>() };
            var contentObj = JsonConvert.DeserializeAnonymousType(content, anonType);

            // annoying errors in the modelstate
            if (contentObj != null && contentObj.ModelState != null) {

                // Flattens to one PropertyError per message. For example, ModelState {"Vin":
                // ["Required", "Too long"]} gives two errors, both with Property "Vin".
                return contentObj.ModelState.SelectMany(state => state.Value, (state, errorMessage) => new PropertyError {
                    Property = state.Key,
                    ErrorMessage = errorMessage
                }).ToList();
            }

            // nice errors in response body
            var result = JsonConvert.DeserializeObject<System.Collections.Generic.Dictionary<string, string>>(content);
            // The fallback reads the body as a flat string dictionary, so {"Message": "Bad VIN"}
            // gives one error with Property "Message". A null result gives an empty list. A body
            // whose values are not strings makes Json.NET throw.
            return result?.Select(e => new PropertyError { Property = e.Key, ErrorMessage = e.Value}).ToList() ?? new System.Collections.Generic.List<PropertyError>();
        }
        #endregion

    }

    /// <summary>
    /// Pairs a field or key name with one error message.
    /// </summary>
    public class PropertyError {

        public string Property { get; set; }

        public string ErrorMessage { get; set; }
    }

    public class ValidationError {
        public string Code {
            get;
            set;
        }

        public string Message {
            get;
            set;
        }
    }
}
