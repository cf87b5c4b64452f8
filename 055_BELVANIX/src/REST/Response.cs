/*
 * Holds the outcome of an HTTP call: the status, the raw and sent content, error details and the
 * deserialized content object.
 */
using BELVANIX.REST.Models;
using System;
using System.Net;

namespace BELVANIX.REST
{
    public class Response<T>
    {
        public ErrorMessage Error { get; set; }

        public string ContentType { get; set; }

        public string Content { get; set; }

        public string SentContent { get; set; }

        public int? HttpStatusCode { get; set; }

        public string HttpStatusText
        {
            get
            {
                try
                {
                    if (HttpStatusCode != null)
                    {
                        // Codes without a named HttpStatusCode member still convert; e.g. 299
                        // gives 299.
                        var statusCode = (HttpStatusCode)HttpStatusCode;
                        var result = statusCode.ToString();
                        return result;
                    }
                }
                catch (Exception)
                {
                }

                return null;
            }
        }

        public bool IsSuccessStatusCode
        {
            // With no status code both comparisons are false, so the result is false.
            get { return HttpStatusCode >= 200 && HttpStatusCode < 300; }
        }

        public T ContentObject { get; set; }
    }
}
