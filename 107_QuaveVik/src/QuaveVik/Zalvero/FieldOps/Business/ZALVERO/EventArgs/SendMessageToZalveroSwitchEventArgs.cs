/*
 * Wraps one MsgZALVEROMessageString for an event that sends it to the switch; the field starts
 * null, and the constructor and public setter store whatever instance they receive, null included.
 */
using System;

using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.FieldOps.Business.ZALVERO.EventArgs
{
    public class SendMessageToZalveroSwitchEventArgs : System.EventArgs
    {
        #region Class Members

        private MsgZALVEROMessageString _switchMessage = null;

        #endregion

        #region Constructors

        public SendMessageToZalveroSwitchEventArgs(MsgZALVEROMessageString switchMessage)
        {
            _switchMessage = switchMessage;
        }

        #endregion

        #region Properties

        public MsgZALVEROMessageString SwitchMessage
        {
            get { return _switchMessage; }
            set { _switchMessage = value; }
        }

        #endregion
    }
}
