/*
 * Carries one boolean flag through the EventBoard. TraceSettingsPresenter posts it with true when
 * the model's TraceOn becomes Y and with false for N, and each subscriber copies the flag.
 */
using System;

namespace QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs
{
    public class TraceOnEventArgs : System.EventArgs
    {
        #region Instance Variables
        bool _traceOn;
        #endregion Instance Variables

        #region Constructors
        public TraceOnEventArgs(bool traceOn)
        {
            _traceOn = traceOn;
        }
        #endregion Constructors

        #region Properties
        public bool TraceOn
        {
            get { return _traceOn; }
            set { _traceOn = value; }
        }
        #endregion Properties
    }
}
