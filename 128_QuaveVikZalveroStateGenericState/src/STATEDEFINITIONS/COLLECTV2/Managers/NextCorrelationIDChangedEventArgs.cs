/*
 * Carries the correlation ID that the session manager reports when its next ID changes.
 */
using System;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Managers
{
    public class NextCorrelationIDChangedEventArgs : EventArgs
    {
        public string CorrelationID
        {
            get;
            set;
        }
    }
}
