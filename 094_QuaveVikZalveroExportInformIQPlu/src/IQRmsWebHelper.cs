/*
 * Posts JSON submissions to a web service and turns each reply into an IQResponse, signing every
 * request with a client-credentials bearer token. WebServiceUrl, TokenUrl and ClientId are
 * write-only and must be set before PostData is called, because they feed the request URL and the
 * token request. One HttpClient and one token are cached across calls, and the token is fetched
 * again only when it is missing or past its stored expiration. On any failure PostData clears both
 * cached objects, so the next call builds a new client and requests a new token; the error text
 * goes out through responseText and the method returns null.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using IdentityModel.Client;
using QuaveVik.Zalvero.Common;

namespace QuaveVik.Zalvero.Export.InformIQ.Plugin
{
    /// <summary>
    /// Result of one post: Code holds the HTTP status as an int, Body the flattened response text,
    /// and Headers the response headers as a single string.
    /// </summary>
    public class IQResponse
    {
        public int? Code { get; set; }
        public string Body { get; set; }
        public string Headers { get; set; }
        public string Message { get; set; }
    }
    public class IQRmsWebHelper : IDisposable
    {
        #region Private Members
        private const string ClientSecret = "<client-secret>";
        private bool _disposed;
        private HttpClient _iqClient;
        private TokenResponse _token;
        /// <summary>
        /// Local time one minute before the token's stated lifetime ends; GetIQClientToken compares
        /// DateTime.Now against it.
        /// </summary>
        private DateTime _tokenExpiration;
        #endregion

        #region Constructor
        public IQRmsWebHelper() { }
        #endregion

        #region Publics
        public string WebServiceUrl { set { _webServiceUrl = value; } }
        public string TokenUrl { set { _tokenUrl = value; } }
        public string ClientId { set { _clientId = value; } }

        #endregion

        #region Privates
        private string _clientId = string.Empty;
        private string _tokenUrl = string.Empty;
        private string _webServiceUrl = string.Empty;
        #endregion

        #region Dispose Functions
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// When disposing is false, nothing is released and the object is only marked disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    {
                        if(_iqClient != null)
                            _iqClient.Dispose();
                        if (_token != null)
                        {
                            _token = null;
                        }
                    }
                }
                _disposed = true;
            }
        }
        #endregion

        public IQResponse PostData(string data, string eventTypeString, bool isDelete, out string responseText)
        {
            responseText = string.Empty;
            var addOrDelete = isDelete ? "delete" : "add";
            // For example, isDelete false with eventTypeString "Incident" posts to
            // "{WebServiceUrl}/api/submit/addIncident".
            var url = $"{_webServiceUrl}/api/submit/{addOrDelete}{eventTypeString}";
            try
            {
                // The client is obtained first so that the current token can be set as its bearer
                // header on every call, including when the token has just been refreshed.
                _iqClient = GetIQHttpClient();
                _token = GetIQClientToken();
                _iqClient.SetBearerToken(_token.AccessToken);
                var content = new StringContent(data, Encoding.UTF8, "application/json");
                var response = _iqClient.PostAsync(url, content).Result;
                if (response != null)
                {
                    var ret = response.Content.ReadAsStringAsync().Result;
                    // Flattens JSON text for display. For {"status":"ok"}, the first replace gives
                    // {"status: ok"}, and removing quotes and braces leaves status: ok.
                    ret = ret.Replace($"{'"'}:{'"'}", ": ");
                    ret = ret.Replace('"'.ToString(), "");
                    ret = ret.Replace("{", "");
                    ret = ret.Replace("}", "");

                    return new IQResponse
                    {
                        Code = (int)response.StatusCode,
                                Body = string.IsNullOrWhiteSpace(ret) ? "no content" : ret,
                        Headers = response.Headers.ToString()
                    };
                }
                else
                {
                    throw new Exception("Unknown error");
                }
            }
            catch (Exception ex)
            {
                // Dropping both caches forces GetIQHttpClient and GetIQClientToken to start fresh
                // on the next call.
                _iqClient = null;
                _token = null;
                // The message combines the URL, the exception message, the inner exception's full
                // text if there is one, and the stack trace.
                responseText = $"Error posting to {url}: {ex.Message}{(ex.InnerException == null ? string.Empty : $" - {ex.InnerException.ToString()}")}{(string.IsNullOrWhiteSpace(ex.StackTrace) ? string.Empty : ex.StackTrace)}";
                return null;
            }
        }

        private HttpClient GetIQHttpClient()
        {
            // Returns the cached client when there is one; a new client is kept only because
            // PostData stores it in _iqClient.
            if(_iqClient != null)
                return _iqClient;
#pragma warning disable CA2000 // Dispose objects before losing scope - The http client is disposed of in the Dispose functions above
            var httpClient = new HttpClient();
#pragma warning restore CA2000 // Dispose objects before losing scope
            return httpClient;
        }
        
        private TokenResponse GetIQClientToken()
        {
            TokenResponse response = null;
            // A cached token is reused until the adjusted expiration passes.
            if (_token != null && DateTime.Now < _tokenExpiration)
                return _token;

            using (var tokenHttpClient = new HttpClient())
            {
                var tokenClient = new TokenClient(tokenHttpClient, new TokenClientOptions { Address = _tokenUrl, ClientId = _clientId, ClientSecret = ClientSecret });
                // Requests a client-credentials token for the "apisubmit" scope, using the
                // configured address, client id and ClientSecret.
                response = tokenClient.RequestClientCredentialsTokenAsync("apisubmit").Result;
                if(response.AccessToken == null)
                {
                    throw new Exception($"Unable to retrieve an access token from {_tokenUrl}.  Check the plugin settings.");
                }
                // With ExpiresIn 3600, the stored expiration is now plus 3540 seconds, so the
                // token is refreshed a minute early.
                _tokenExpiration = DateTime.Now.AddSeconds(response.ExpiresIn).AddSeconds(-60);
            }
            return response;
        }
    }
}
