/*
 * Exception carrying a message and an optional restart delay in milliseconds, which is null when
 * the caller omits it.
 */
namespace Melvato.Connector.Exceptions
{
    public class RestartRunLoopException : System.Exception
    {
        public readonly int? RestartDelayInMilliseconds;

        public RestartRunLoopException(string message, int? restartDelayInMilliseconds = default)
            : base(message)
        {
            RestartDelayInMilliseconds = restartDelayInMilliseconds;
        }
    }
}
