/*
 * Cancellation-derived exception whose reported StackTrace is the string passed to its
 * constructor, not the trace captured where it is thrown.
 */
using System;

namespace Melvato.Connector.Exceptions
{
    public class TerminationRequestedException : OperationCanceledException
    {
        private readonly string _stackTrace;

        public TerminationRequestedException(string message, string stackTrace)
            : base(message)
        {
            _stackTrace = stackTrace;
        }

        public override string StackTrace => _stackTrace;
    }
}
