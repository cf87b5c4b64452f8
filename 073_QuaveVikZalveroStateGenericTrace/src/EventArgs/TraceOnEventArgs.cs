/*
 * Carries one on/off trace switch over the event board; the presenter posts it, and subscribers
 * copy TraceOn into their own flag.
 */
using System;

namespace QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs
{
    public class TraceOnEventArgs : System.EventArgs
    {
        private bool _traceOn;

        public TraceOnEventArgs(bool traceOn)
        {
            _traceOn = traceOn;
        }

        #region Public Properties
        public bool TraceOn
        {
            get { return _traceOn; }
            set { _traceOn = value; }
        }
        #endregion
    }
}
