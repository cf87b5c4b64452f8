/*
 * Carries one shutdown flag for an event; the constructor sets it and the property lets handlers
 * change it later.
 */
using System;

namespace QuaveVik.Zalvero.State.Generic.Business.ZALVERO.EventArgs
{
    public class ZalveroSwitchShutdownMessageEventArgs : System.EventArgs
    {
        private bool _shutdown;

        public ZalveroSwitchShutdownMessageEventArgs(bool shutdown)
        {
            _shutdown = shutdown;
        }

        public bool Shutdown
        {
            get { return _shutdown; }
            set { _shutdown = value; }
        }
    }
}
