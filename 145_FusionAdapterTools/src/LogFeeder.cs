/*
 * Adapts an adapter to the logging library's ILogger: each log passed to DisplayLog goes to
 * ILogInformation.LogInformation, and its result is handed to FireAndForget instead of awaited.
 */
using BELVANIX.Logging;
using BELVANIX.Logging.Data;
using FusionAdapterTools.AdapterInterfaces;


namespace FusionAdapterTools
{
    internal class LogFeeder : ILogger
    {
        private readonly ILogInformation m_adapter;

        internal LogFeeder(ILogInformation adapter)
        {
            m_adapter = adapter;
        }
        public void DisplayLog(Log log)
        {
            m_adapter.LogInformation(log).FireAndForget();
        }
    }
}
