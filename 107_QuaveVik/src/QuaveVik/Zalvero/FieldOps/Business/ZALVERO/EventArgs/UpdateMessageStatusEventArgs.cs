/*
 * Passes a message status string to event subscribers; the constructor replaces the empty-string
 * default with its argument, even when that argument is null, and handlers may reset it.
 */
using System;

namespace QuaveVik.Zalvero.FieldOps.Business.ZALVERO.EventArgs
{
    public class UpdateMessageStatusEventArgs : System.EventArgs
    {
        #region Class Members


        private string _messagesStatus = string.Empty;
        
        #endregion

        #region Constructors

        public UpdateMessageStatusEventArgs(string messagesStatus)
        {
            _messagesStatus = messagesStatus;
        }

        #endregion

        #region Properties

        public string MessagesStatus
        {
            get { return _messagesStatus; }
            set { _messagesStatus = value; }
        }

        #endregion
    }
}
