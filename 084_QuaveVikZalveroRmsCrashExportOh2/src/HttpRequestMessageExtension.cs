/*
 * Reads back the caller's user name and host address from the X-API-UserName and
 * X-API-HostIpAddress request headers, which APIClient's constructor sets when it runs inside an
 * ASP.NET request. Each method returns null for a null request or when its header is absent.
 */
using System.Linq;
using System.Net.Http;

namespace QuaveVik.Zalvero.Rms.Crash.Export.Oh2
{
    public static class HttpRequestMessageExtension {
        private const string X_API_UserName = "X-API-UserName";

        private const string X_API_HostIpAddress = "X-API-HostIpAddress";

        public static string GetUserName(this HttpRequestMessage request) {
            System.Collections.Generic.IEnumerable<string> result = null;
            if (request != null && request.Headers.TryGetValues(X_API_UserName, out result))
            {
                // When the header has several values, only the first is returned.
                return result.First();
            }
            return null;
        }

        public static string GetUserIPAddress(this HttpRequestMessage request) {
            System.Collections.Generic.IEnumerable<string> result = null;
            if (request != null && request.Headers.TryGetValues(X_API_HostIpAddress, out result))
            {
                return result.First();
            }
            return null;
        }
    }
}
