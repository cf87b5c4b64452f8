/*
 * Carries a paging message status as event data, set by the constructor and readable or
 * replaceable afterwards through the PagingMessageStatus property.
 */
using System;

namespace Zalvero.Business.Message
{
    public class PagingStatusEventArgs : EventArgs
    {
        private DataModel.Message.MessageStatus _PagingMessageStatus;

        public PagingStatusEventArgs(DataModel.Message.MessageStatus newStatus)
		{
			_PagingMessageStatus = newStatus;
            }

        public DataModel.Message.MessageStatus PagingMessageStatus
        {
            get { return _PagingMessageStatus; }
            set { _PagingMessageStatus = value; }
        }
    }
}
