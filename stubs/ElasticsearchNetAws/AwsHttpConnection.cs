// Stand-in for Elasticsearch.Net.Aws.AwsHttpConnection (Elasticsearch.Net.Aws package, not served): an
// Elasticsearch.Net connection that signs every request with AWS Signature V4 for the "es" service.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Amazon;
using Amazon.Runtime;
using Amazon.Runtime.Internal.Auth;
using Amazon.Util;

namespace Elasticsearch.Net.Aws
{
    public class AwsHttpConnection : HttpWebRequestConnection
    {
        private readonly AWSCredentials _credentials;
        private readonly RegionEndpoint _region;

        public AwsHttpConnection(AWSCredentials credentials, RegionEndpoint region)
        {
            _credentials = credentials;
            _region = region;
        }

        protected override HttpWebRequest CreateHttpWebRequest(RequestData requestData)
        {
            var request = base.CreateHttpWebRequest(requestData);
            byte[] body;
            using (var stream = new MemoryStream())
            {
                requestData.PostData?.Write(stream, requestData.ConnectionSettings);
                body = stream.ToArray();
            }
            var credentials = _credentials.GetCredentials();
            var now = DateTime.UtcNow;
            var uri = request.RequestUri;
            var headers = new SortedDictionary<string, string>(StringComparer.Ordinal)
            {
                ["host"] = uri.Authority,
                ["x-amz-date"] = now.ToString("yyyyMMddTHHmmssZ"),
            };
            if (credentials.UseToken) headers["x-amz-security-token"] = credentials.Token;
            var signedHeaders = string.Join(";", headers.Keys);
            string payloadHash;
            using (var sha = SHA256.Create()) payloadHash = AWSSDKUtils.ToHex(sha.ComputeHash(body), true);
            var query = string.Join("&", (uri.Query.TrimStart('?')).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries).OrderBy(q => q, StringComparer.Ordinal));
            var canonical = string.Join("\n", request.Method, uri.AbsolutePath, query,
                string.Concat(headers.Select(h => h.Key + ":" + h.Value.Trim() + "\n")), signedHeaders, payloadHash);
            var result = AWS4Signer.ComputeSignature(credentials, _region.SystemName, now, "es", signedHeaders, canonical);
            request.Headers["x-amz-date"] = headers["x-amz-date"];
            if (credentials.UseToken) request.Headers["x-amz-security-token"] = credentials.Token;
            request.Headers[HttpRequestHeader.Authorization] = result.ForAuthorizationHeader;
            return request;
        }
    }
}
