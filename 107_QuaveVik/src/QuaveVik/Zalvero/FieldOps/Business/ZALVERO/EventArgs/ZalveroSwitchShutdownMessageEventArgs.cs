/*
 * Passes one shutdown flag with a switch shutdown event; the constructor sets it, and handlers can
 * read or overwrite it through the public property.
 */
using System;

namespace QuaveVik.Zalvero.FieldOps.Business.ZALVERO.EventArgs
{
    public class ZalveroSwitchShutdownMessageEventArgs : System.EventArgs
    {
        #region Class Members


        private bool _shutdown;

        #endregion

        #region Constructors

        public ZalveroSwitchShutdownMessageEventArgs(bool shutdown)
        {
            _shutdown = shutdown;
        }

        #endregion

        #region Properties

        public bool Shutdown
        {
            get { return _shutdown; }
            set { _shutdown = value; }
        }

        #endregion
    }
}
