/*
 * Sends CAD incidents as JSON to a web service under an OAuth client-credentials bearer token.
 * Callers set the URL and client-id properties, then call PostCadData. The first call lazily
 * builds an HttpClient, requests a token and runs one authenticated GET whose reply is logged. The
 * incident is serialized without null fields, logged through IQMpsDebugger, and posted
 * synchronously. Any failure clears the shared client and token so the next call rebuilds both.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;
using IdentityModel.Client;
using QuaveVik.Zalvero.Common;
using QuaveVik.IQ.Api.Domain.CADEvent;

namespace QuaveVik.Zalvero.Export.IQMps.Plugin
{
    public class IQMpsWebHelper : IDisposable
    {
        /// <summary>
        /// These write-only values must be set before the first PostCadData. InitializeClient reads
        /// the token, client-id and client-request URLs, and the post reads _webServiceUrl.
        /// SubmissionId only names debug files.
        /// </summary>
        public string SubmissionId
        {
            set { _submissionId = value; }
        }

        public string WebServiceUrl
        {
            set { _webServiceUrl = value; }
        }

        public string ClientRequestUrl
        {
            set { _clientRequestUrl = value; }
        }

        public string TokenUrl
        {
            set { _tokenUrl = value; }
        }

        public string ClientId
        {
            set { _clientId = value; }
        }
        private string _submissionId = string.Empty;
        private string _webServiceUrl = string.Empty;
        private string _clientRequestUrl = string.Empty;
        private string _tokenUrl = string.Empty;
        private string _clientId = string.Empty;
        /// <summary>
        /// Null means not yet built or reset after a failure; PostCadData rebuilds both when either
        /// is null.
        /// </summary>
        private HttpClient _iqClient;
        private TokenResponse _token;

        private QuasaLin _quasaLin;
        private IQMpsDebugger _debugger;

        public IQMpsWebHelper(QuasaLin quasaLin, IQMpsDebugger debugger)
        {
            _quasaLin = quasaLin;
            _debugger = debugger;
        }

        /// <summary>
        /// The token has to exist before IQCallApi, which attaches it as the bearer header on this
        /// new client for all later posts. If the token request fails, _token stays null, so the
        /// next PostCadData initializes again.
        /// </summary>
        private void InitializeClient()
        {
            _iqClient = new HttpClient();
            _token = IQGetClientToken();
            IQCallApi(_token, _iqClient);
        }

        private bool _disposed;
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only drops references to the collaborator, client and token; _disposed makes repeated
        /// calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_quasaLin != null)
                    {
                        _quasaLin = null;
                    }
                    if (_iqClient != null)
                    {
                        _iqClient = null;
                    }
                    if (_token != null)
                    {
                        _token = null;
                    }
                }
                _disposed = true;
            }
        }

        /// <summary>
        /// Returns true only after a success status code, with responseText holding the response
        /// body. On any failure it returns false and responseText stays empty.
        /// </summary>
        public bool PostCadData(CADIncident cadIncident, out string responseText)
        {
            bool returnVal = false;
            HttpResponseMessage response = null;
            StringContent strContent = null;
            responseText = string.Empty;
            try
            {
                if (_iqClient == null || _token == null)
                {
                    InitializeClient();
                }

                //fill content
                string cadIncidentAsJson = JsonConvert.SerializeObject
                (
                    cadIncident,
                    Formatting.None,
                    new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore
                    }
                );

                // Logged before sending, so the payload file exists even when the post fails.
                _debugger.WriteToDebugFile(cadIncidentAsJson, IQMpsMessageType.JSON, _submissionId);

                strContent = new StringContent(cadIncidentAsJson, Encoding.UTF8, "application/json");
                // .Result blocks until the response arrives; transport errors surface wrapped in
                // AggregateException and land in the general catch.
                response = _iqClient.PostAsync(_webServiceUrl, strContent).Result;
                // A non-2xx status throws HttpRequestException here, handled by the first catch.
                response.EnsureSuccessStatusCode();
                responseText = response.Content.ReadAsStringAsync().Result;
                returnVal = true;

            }
            catch (HttpRequestException ex)
            {
                _debugger.WriteToDebugFile(ex.Message, IQMpsMessageType.ERROR, _submissionId);

                // Clearing both forces a new client and token on the next call, for example after
                // a rejected, expired token.
                _iqClient = null;
                _token = null;
                returnVal = false;
            }
            catch (Exception ex)
            {
                _debugger.WriteToDebugFile(ex.Message, IQMpsMessageType.ERROR, _submissionId);

                _iqClient = null;
                _token = null;
                returnVal = false;
            }
            finally
            {
                if(strContent != null)
                {
                    strContent = null;
                }
                if (response != null)
                {
                    response = null;
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Sets the access token as the Authorization bearer header on the shared client, then
        /// fetches _clientRequestUrl once and logs its body as INFO. Errors are only logged, so
        /// initialization carries on.
        /// </summary>
        private void IQCallApi(TokenResponse token, HttpClient iqClient)
        {
            try
            {
                iqClient.SetBearerToken(token.AccessToken);
                string ret = iqClient.GetStringAsync(_clientRequestUrl).Result;

                if (String.IsNullOrEmpty(ret))
                {
                    _debugger.WriteToDebugFile("IQMpsWebHelper.IQCallApi - ret is null or empty on ", IQMpsMessageType.INFO);
                }
                else
                {
                    _debugger.WriteToDebugFile(ret, IQMpsMessageType.INFO);
                }
            }
            catch (HttpRequestException ex)
            {
                _debugger.WriteToDebugFile("IQMpsWebHelper.IQCallApi: HttpRequestException " + ex.Message, IQMpsMessageType.ERROR);
            }
            catch (Exception ex)
            {
                _debugger.WriteToDebugFile("IQMpsWebHelper.IQCallApi: " + ex.Message, IQMpsMessageType.ERROR);
            }
        }

        /// <summary>
        /// Client-credentials request for scope "apisubmit" against _tokenUrl with _clientId; any
        /// exception yields null.
        /// </summary>
        private TokenResponse IQGetClientToken()
        {
            TokenResponse retToken = null;
            try
            {
                TokenClient iqClient = new TokenClient(new HttpClient(), new TokenClientOptions { Address = _tokenUrl, ClientId = _clientId, ClientSecret = "CLIENT_SECRET_PLACEHOLDER" });
                retToken = iqClient.RequestClientCredentialsTokenAsync("apisubmit").Result;
            }
            catch
            {
                retToken = null;
            }
            return retToken;
        }
    }
}
