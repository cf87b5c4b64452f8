using System;
using System.Diagnostics;

namespace QuaveVik.Zalvero.Mps.Interfaces.Business.Helpers
{
    public partial class SiteCautions : IDisposable
    {
        /// <summary>
        /// Writes a site-caution warning to the trace listeners.
        /// </summary>
        private void AddToLog(string message)
        {
            Trace.TraceWarning(message);
        }
    }
}
