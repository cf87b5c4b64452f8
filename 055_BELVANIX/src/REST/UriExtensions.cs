/*
 * Splits a request URI into the path after a listener prefix, and then into an application name
 * and a message name.
 */
using System;

namespace BELVANIX.REST
{
    public static class UriExtensions
    {
        public static string GetPathFromPrefix(this Uri uri, string prefix)
        {
            try
            {
                if (!prefix.EndsWith("/")) prefix += "/";
                // Wildcard hosts such as + and * are replaced so the prefix parses; the host
                // itself is never compared, only the port, scheme and path.
                var baseUri = new Uri(prefix
                    .Replace('+', 'x')
                    .Replace('*', 'x')
                );
                if (baseUri.Port != uri.Port) return null;
                if (baseUri.Scheme != uri.Scheme) return null;
                if (!uri.AbsolutePath.ToLower().StartsWith(baseUri.AbsolutePath.ToLower())) return null;
                return uri.AbsolutePath.Substring(baseUri.AbsolutePath.Length);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static void GetApplicationAndMessageFromPrefix(
            this  Uri uri,
            string prefix, 
            out string applicationName, 
            out string messageName)
        {
            string path = GetPathFromPrefix(uri, prefix);
            if (string.IsNullOrEmpty(path))
            { 
                applicationName = null;
                messageName = null;
            }
            else
            {
                // Text before the first slash is the application and the rest is the message; App
                // alone gives an empty message.
                int i = path.IndexOf('/');
                if (i < 0)
                {
                    applicationName = path;
                    messageName = "";
                }
                else
                {
                    applicationName = path.Substring(0, i);
                    messageName = path.Substring(i + 1);
                }
            }
        }
    }
}
