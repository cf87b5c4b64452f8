/*
 * Defines event data for general messages and an exception type that carries an HTTP status code
 * and a message.
 */
using BELVANIX.REST.Models;
using System;

namespace BELVANIX.REST
{
    public class GeneralMessageEventArgs : EventArgs
    {
        public string Message { get; internal set; }
        public Exception Exception { get; internal set; }
    }

    public class HttpErrorResponseException : Exception
    {
        public int StatusCode;
        public string Message;
    }
}
